/*
 * Checks what the race and hangar views show by reading the Unity transforms, physics components,
 * particle systems and Spine animation names tied to ECS entities. Race() brings a default race to
 * Start with every car loaded, and returns the session for the caller to dispose with using.
 * Line() then stops the bots and sets four cars at fixed offsets, which makes card targets
 * predictable. Play() builds a level-1 card for a car and fires it through CardService. Until,
 * Lead and Read move simulated time forward in small steps until a condition holds.
 */
using System;
using System.Linq;
using Entitas;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The race side: the rules that the race's views (cars, abilities, location, camera, race screens) and the
// hangar's state-dependent parts enforce.
public class RaceViewsTests {
	/// <summary>
	/// Destroyed cars are excluded here, so a killed car drops out of Player and Bots.
	/// </summary>
	static CarEntity[] Cars(GameSession game) =>
		game.Contexts.car.GetEntities(CarMatcher.AllOf(CarMatcher.Car, CarMatcher.Name).NoneOf(CarMatcher.Destroyed));
	static CarEntity Player(GameSession game) => Cars(game).Single(c => c.isPlayer);
	/// <summary>
	/// Bots are sorted by relative x, so index 0 is the rearmost bot. After Line, index 1 is the
	/// bot just ahead of the player.
	/// </summary>
	static CarEntity[] Bots(GameSession game) => Cars(game).Where(c => !c.isPlayer).OrderBy(c => c.relativePosition.value.x).ToArray();
	static Transform View(IViewableEntity entity) => entity.view.value.Transform;

	/// <summary>
	/// Polls in 0.1 s steps. With 10 s that is at most 100 waits, and the assert fails if done
	/// never became true.
	/// </summary>
	static void Until(GameSession game, Func<bool> done, float seconds = 60f) {
		for (float t = 0; t < seconds && !done(); t += 0.1f) game.Host.Wait(0.1f);
		Assert.True(done());
	}

	// A default race, its cars loaded and waiting for the start.
	static GameSession Race() {
		var game = GameSession.PastTutorial();
		game.Tap("Buttons/Play");
		game.Tap("Default(Clone)/Play");
		// Both the Start state and the full car count are required, so callers always see every
		// car.
		Until(game, () => game.State == GameState.Start && Cars(game).Length == Data.Cars.carsCount);
		return game;
	}

	// The bots stop playing; the player drives second, a bot behind it and two ahead, one cell apart.
	static void Line(GameSession game) {
		foreach (var bot in Bots(game)) bot.RemoveBotCooldown();
		// All four cars are chosen from the pre-Line order before any position changes.
		var cars = new[] { Bots(game)[0], Player(game), Bots(game)[1], Bots(game)[2] };
		// x = -6 + 4i gives -6 for the rear bot, -2 for the player, 2 and 6 for the two bots
		// ahead. The following 0.1 s wait lets the views take the new positions.
		for (int i = 0; i < cars.Length; i++) cars[i].ReplaceRelativePosition(new Vector3(-6f + 4f * i, 0f));
		game.Host.Wait(0.1f);
	}

	static void Play(GameSession game, CarEntity car, CardType type) {
		// Setting energy to 10 covers the card's cost whenever that cost is 10 or less. The card
		// gets level 1, its energy cost from card data, a 2 s cooldown maximum and the car as
		// handler. TryUseCard must accept it.
		car.ReplaceCarEnergy(10f);
		var card = game.Contexts.card.CreateEntity();
		card.AddCard(type);
		card.AddLevel(1);
		card.AddEnergy(Data.Cards.GetCardData(type).General.energy);
		card.AddCardCooldownMax(2f);
		card.AddHandler(car);
		Assert.True(Services.sharedInstance.CardService.TryUseCard(card));
	}

	[Fact]
	public void EachHangarTabShowsItsPanelAndTheCameraStandsFartherThanInTheRace() {
		using var game = GameSession.PastTutorial();
		// The Cards and Cars panels start inactive, as the next lines assert, so they are reached
		// with transform.Find from the active hangar.
		GameObject cards = game.Host.FindActive("Hangar(Clone)").transform.Find("Cards").gameObject;
		GameObject cars = game.Host.FindActive("Hangar(Clone)").transform.Find("Cars").gameObject;
		CanvasGroup chests = game.Host.FindActive("Hangar(Clone)/Chests").GetComponent<CanvasGroup>();
		var missions = (RectTransform)game.Host.FindActive("Hangar(Clone)/Missions").transform;
		Assert.False(cards.activeSelf || cars.activeSelf);
		// The camera stands at z -68 in the hangar and at -45 in the race, so the hangar view is
		// farther from the scene.
		Assert.Equal(-68f, Camera.main.transform.position.z);

		game.Tap("Buttons/Cards");
		game.Host.Wait(0.5f);
		Assert.True(cards.activeSelf && !cars.activeSelf);
		Assert.Equal(0f, chests.alpha);
		Assert.False(chests.blocksRaycasts);
		// On the Cards tab the chests fade out and stop taking clicks, and the missions panel
		// slides to x -400, compared to one decimal place.
		Assert.Equal(-400f, missions.anchoredPosition.x, 1);

		game.Tap("Buttons/Cars");
		game.Host.Wait(0.5f);
		Assert.True(cars.activeSelf && !cards.activeSelf);
		// The slot shell's Upgrade button takes clicks only while the Cars tab is open. Back on
		// Main it is blocked again.
		Assert.True(game.Host.FindActive("SlotShell(Clone)/Upgrade").GetComponent<CanvasGroup>().blocksRaycasts);

		game.Tap("Buttons/Main");
		game.Host.Wait(0.5f);
		Assert.False(cards.activeSelf || cars.activeSelf);
		Assert.Equal(1f, chests.alpha);
		Assert.Equal(0f, missions.anchoredPosition.x, 1);
		Assert.False(cars.transform.Find("SlotShells").GetChild(0).Find("Upgrade").GetComponent<CanvasGroup>().blocksRaycasts);

		game.Tap("Buttons/Play");
		game.Tap("Default(Clone)/Play");
		Until(game, () => game.State == GameState.Start);
		Assert.Equal(-45f, Camera.main.transform.position.z);
	}

	[Fact]
	public void CarsPlayTheirStartAnimationUntilTheStartWhenTheBoostTiltsThemBriefly() {
		using var game = Race();
		game.Host.Wait(1f);
		CarEntity[] cars = Cars(game);
		// Asset entities without a Car component are the start effects. Each SlipWheels car must
		// have one smoke_start effect, and each ExhaustPipeShot car a TurboFlame under its
		// Emitters/Turbine.
		CarEntity[] vfx = game.Contexts.car.GetEntities(CarMatcher.Asset).Where(c => !c.hasCar).ToArray();
		int slipping = cars.Count(c => c.carStartType.value == StartType.SlipWheels);
		Assert.Equal(slipping, vfx.Count(v => v.asset.name.EndsWith("smoke_start")));
		Assert.All(cars.Where(c => c.carStartType.value == StartType.ExhaustPipeShot), car =>
			Assert.Contains(vfx, v => v.asset.name == Data.Assets.abilityVfx[AbilityVfxType.TurboFlame] && v.parent.value == View(car).Find("Emitters/Turbine")));

		Until(game, () => game.State == GameState.Game, 10f);
		game.Host.Wait(0.2f);
		// Just after the start each body tilts between 1 degree and Data.Cars.Angle.y. After 3.5 s
		// it is level again within two decimals, and every start effect is gone.
		Assert.All(cars, car => Assert.InRange(View(car).Find("Body").eulerAngles.z, 1f, Data.Cars.Angle.y));
		game.Host.Wait(3.5f);
		Assert.All(cars, car => Assert.Equal(0f, View(car).Find("Body").eulerAngles.z, 2));
		Assert.DoesNotContain(game.Contexts.car.GetEntities(CarMatcher.Asset), c => !c.hasCar);
	}

	[Fact]
	public void ARaceCarTakesItsDrawingOrderAndPhysicsFromItsCarAndDataCastsItsShadowAndTurnsItsWheels() {
		using var game = Race();
		// The sorted orders must equal 0 to carsCount-1, so each car has its own drawing order.
		Assert.Equal(Enumerable.Range(0, Data.Cars.carsCount), Cars(game).Select(c => c.carSortingOrder.value).OrderBy(o => o));
		Assert.All(Cars(game), car => {
			Transform view = View(car);
			CarPhysicsInfo physics = car.car.data.Physics;
			Assert.Equal(car.carSortingOrder.value, view.GetComponent<UnityEngine.Rendering.SortingGroup>().sortingOrder);
			Assert.Equal(physics.carMass, view.Find("Body").GetComponent<Rigidbody2D>().mass);
			Assert.Equal(physics.wheelMass, view.Find("Body/BackWheel").GetComponent<Rigidbody2D>().mass);
			Assert.Equal(physics.frequencyWheels, view.Find("Body/FrontWheel").GetComponent<WheelJoint2D>().suspension.frequency);
			Assert.Equal(-physics.constantForceDown, view.Find("Body").GetComponent<ConstantForce2D>().force.y);
			Assert.Equal(view.Find("Body").position.y - 0.5f, view.Find("Shadow").GetChild(0).position.y, 3); // no ground under it here
		});
		// Racing, the wheels turn with the world's speed.
		Until(game, () => game.State == GameState.Game, 10f);
		Transform rim = View(Player(game)).Find("Body/FrontWheel/Rotation/Rim");
		float angle = rim.eulerAngles.z;
		game.Host.Wait(0.1f);
		// The expected turn in degrees is speed × 60 × 0.1, so a speed of 5 gives 30. The modulo
		// folds the decreasing angle into 0 to 360: going from 10 to 340 gives -330, then 30. ±20%
		// is allowed.
		float turn = game.Contexts.motion.carsMotionWorld.speed * 60f * 0.1f;
		Assert.InRange(((angle - rim.eulerAngles.z) % 360f + 360f) % 360f, turn * 0.8f, turn * 1.2f);
	}

	// The player keeps ahead of the bots (which play no cards) all race long.
	static void Lead(GameSession game, float seconds, Func<bool> until = null) {
		// Stops when the time is up, when the state leaves Game, or when until returns true. Each
		// 0.25 s step removes bot cooldowns and puts the player back at x 8.
		for (float t = 0; t < seconds && game.State == GameState.Game && (until == null || !until()); t += 0.25f) {
			foreach (var bot in Bots(game)) if (bot.hasBotCooldown) bot.RemoveBotCooldown();
			Player(game).ReplaceRelativePosition(new Vector3(8f, 0f));
			game.Host.Wait(0.25f);
		}
	}

	[Fact]
	public void TheDistanceBarFillsTheFlagsRiseBeforeTheFinishAndAWinnerGetsTheFinishFires() {
		using var game = Race();
		Until(game, () => game.State == GameState.Game, 10f);
		Slider bar = game.Host.FindActive("Game(Clone)/Distance/Bar").GetComponent<Slider>();
		Lead(game, 5f);
		float half = bar.value;
		// After 5 s of racing the bar is between 5% and half full.
		Assert.InRange(half, 0.05f, 0.5f);
		LocationEntity[] flags = null;
		// flags is assigned inside the predicate, so after the loop it holds the last read, the
		// one that contains the triggered flag.
		Lead(game, 60f, () => (flags = game.Contexts.location.GetEntities(LocationMatcher.FlagTrigger)).Any(f => f.isTrigger));
		Assert.True(bar.value > half);
		LocationEntity first = flags.Single(f => f.isTrigger);
		// Flags not yet reached play fallen. The reached flag's Second skeleton plays rise with no
		// confetti, then after 1.25 s switches to idle_flag with confetti.
		Assert.All(flags.Where(f => f != first), f => Assert.Equal("fallen", View(f).Find("First").GetComponent<SkeletonAnimation>().AnimationName));
		Assert.Equal("rise", View(first).Find("Second").GetComponent<SkeletonAnimation>().AnimationName);
		Assert.False(View(first).Find("First/Confetti").GetComponent<ParticleSystem>().isPlaying);
		Lead(game, 1.25f);
		Assert.Equal("idle_flag", View(first).Find("Second").GetComponent<SkeletonAnimation>().AnimationName);
		Assert.True(View(first).Find("Second/Confetti").GetComponent<ParticleSystem>().isPlaying);

		Transform finishFlag = game.Host.FindActive("Game/Finish(Clone)/Flag").transform;
		// The finish flag gets its one child, the fires, only after the player wins. By then the
		// bar is full and the player is first.
		Assert.Equal(0, finishFlag.childCount);
		Lead(game, 30f);
		Assert.Equal(1f, bar.value);
		Assert.Equal(1, Player(game).place.value);
		Assert.Equal(1, finishFlag.childCount);
	}

	[Fact]
	public void APursuitHidesTheDistanceAndShowsTheWaveOnceItsWantedAnnouncerIsGone() {
		using var game = GameSession.PastTutorial();
		game.Tap("Buttons/Play");
		game.Tap("Pursuit(Clone)/Play");
		Until(game, () => game.State == GameState.Start);
		Transform screen = game.Host.FindActive("Game(Clone)").transform;
		Assert.False(screen.Find("Distance").gameObject.activeSelf);
		GameObject wave = screen.Find("Pursuit").gameObject;
		Assert.False(wave.activeSelf);
		Func<bool> wanted = () => game.Contexts.ui.GetEntities(UiMatcher.Announcer).Any(a => a.announcer.type == AnnouncerType.Wanted);
		// Read taps the tutorial's Continue while waiting. The wave panel stays hidden while the
		// Wanted announcer is shown and appears once it is gone.
		Read(game, () => game.Contexts.pursuit.isWave && wanted());
		Assert.False(wave.activeSelf);
		Read(game, () => !wanted());
		Assert.True(wave.activeSelf);
	}

	[Fact]
	public void ADamagedCarBurnsHarderAsItsHealthFallsAndItsWreckShowsItsWheels() {
		using var game = Race();
		Until(game, () => game.State == GameState.Game, 10f);
		Line(game);
		CarEntity bot = Bots(game)[1];
		Transform fire = View(bot).Find("Body/Fire");
		// Gives the name of the last child under Fire, or an empty string when nothing burns.
		Func<string> stage = () => fire.childCount == 0 ? "" : fire.GetChild(fire.childCount - 1).name;
		Assert.Equal("", stage());
		// Health is set to 50%, 30% and 10% of max. With max 200 that is 100, 60 and 20, which
		// show stage1, stage2 and stage3.
		foreach (var (ratio, expected) in new[] { (0.5f, "stage1"), (0.3f, "stage2"), (0.1f, "stage3") }) {
			bot.ReplaceCarHealth(bot.carHealth.max * ratio, bot.carHealth.max);
			game.Host.Wait(0.1f);
			Assert.EndsWith(expected + "(Clone)", stage());
		}
		CarType type = bot.car.type;
		// Damage of 1e6 destroys the car. A single Wheel ability entity must then carry the car's
		// type and the wheel texture from its data.
		bot.ReplaceCarDamage(1e6f);
		game.Host.Wait(0.2f);
		AbilityEntity wreck = game.Contexts.ability.GetEntities(AbilityMatcher.Wheel).Single();
		Assert.Equal(type, wreck.wheel.type);
		Assert.Same(Data.Cars.GetCarData(type).Visual.wheel, View(wreck).Find("Wheels").GetComponent<ParticleSystemRenderer>().material.mainTexture);
	}

	[Fact]
	public void APlayersRocketAndShockMarkTheirTargetWithAShrinkingAimAndTheRocketLeavesItsFlameBehind() {
		using var game = Race();
		Until(game, () => game.State == GameState.Game, 10f);
		Line(game);
		// After Line, Bots[1] stands at x 2, the car just ahead of the player, and the aim must
		// pick it.
		CarEntity ahead = Bots(game)[1];
		Play(game, Player(game), CardType.Rocket);
		Until(game, () => game.Contexts.ability.GetEntities(AbilityMatcher.RocketElement).Any(), 2f);
		AbilityEntity rocket = game.Contexts.ability.GetEntities(AbilityMatcher.RocketElement).Single();
		AbilityEntity aim = game.Contexts.ability.GetEntities(AbilityMatcher.EnemyAim).Single();
		Assert.Same(ahead, aim.target.value);
		SpriteRenderer mark = View(aim).Find("Aim").GetComponent<SpriteRenderer>();
		// The aim starts large, with scale above 10, and faint, with alpha below 0.5. 0.3 s later
		// it has shrunk to scale 1 and full alpha.
		Assert.True(View(aim).localScale.x > 10f && mark.color.a < 0.5f);
		Until(game, () => game.Contexts.ability.GetEntities(AbilityMatcher.RocketFlame).Any(f => f.hasView), 2f);
		AbilityEntity flame = game.Contexts.ability.GetEntities(AbilityMatcher.RocketFlame).Single();
		// The flame starts under the rocket's Flame child. Once the target is hit it is moved
		// under Game and its emission drops to 0, so it stays behind in the world.
		Assert.Same(View(rocket).Find("Flame"), View(flame).parent);
		game.Host.Wait(0.3f);
		Assert.Equal(1f, View(aim).localScale.x, 2);
		Assert.Equal(1f, mark.color.a);
		ParticleSystem fire = View(flame).Find("Flame").GetComponent<ParticleSystem>();
		Assert.NotEqual(0f, fire.emission.rateOverTimeMultiplier);
		Until(game, () => ahead.carHealth.amount < ahead.carHealth.max, 5f);
		Assert.Same(game.Host.FindActive("Game").transform, View(flame).parent);
		Assert.Equal(0f, fire.emission.rateOverTimeMultiplier);

		Play(game, Player(game), CardType.Shock);
		string shockAim = Data.Assets.abilityVfx[AbilityVfxType.ShockTarget];
		Until(game, () => game.Contexts.ability.GetEntities(AbilityMatcher.EnemyAim).Any(e => e.asset.name == shockAim && e.hasView), 2f);
		Transform scale = View(game.Contexts.ability.GetEntities(AbilityMatcher.EnemyAim).Single(e => e.asset.name == shockAim)).Find("Main/Scale");
		// The shock aim starts above scale 2 and is at 1 after 1.1 s.
		Assert.True(scale.localScale.x > 2f);
		game.Host.Wait(1.1f);
		Assert.Equal(1f, scale.localScale.x, 2);
	}

	[Fact]
	public void ABeaconADroneShotAndIceStickToTheCarTheyHit() {
		using var game = Race();
		Until(game, () => game.State == GameState.Game, 10f);
		Line(game);
		CarEntity ahead = Bots(game)[1];
		Play(game, Player(game), CardType.Beacon);
		Until(game, () => ahead.isBeaconMark, 5f);
		AbilityEntity beacon = game.Contexts.ability.GetEntities(AbilityMatcher.BeaconElement).Single();
		Assert.True(beacon.isHit); // caught on contact, before the end of its flight
		Assert.Same(View(ahead), View(beacon).parent);
		// A beacon caught by a car has exactly one child under Light.
		Assert.Equal(1, View(beacon).Find("Light").childCount);

		Play(game, Player(game), CardType.Drone);
		Until(game, () => game.Contexts.ability.GetEntities(AbilityMatcher.DroneBulletHit).Any(h => h.hasView), 8f);
		AbilityEntity shot = game.Contexts.ability.GetEntities(AbilityMatcher.DroneBulletHit).First(h => h.hasView);
		// The shot's handler is the car that was hit, and its view must parent the hit effect.
		Assert.Same(View(shot.handler.value), View(shot).parent);

		Play(game, Player(game), CardType.FrozenRocket);
		Until(game, () => game.Contexts.ability.GetEntities(AbilityMatcher.FrozenRocketEffect).Any(h => h.hasView), 8f);
		AbilityEntity ice = game.Contexts.ability.GetEntities(AbilityMatcher.FrozenRocketEffect).Single();
		CarEntity frozen = ice.handler.value;
		Assert.Same(View(frozen).Find("Body"), View(ice).parent);
		GameObject sheet = View(ice).Find("Ice").gameObject;
		// The ice view carries a child whose name starts with the idle-trail effect's name.
		Assert.Contains(View(ice).Cast<Transform>(), t => t.name.StartsWith("VFX_Abilities_FrozenRocket_ice_idle_trail"));
		game.Host.Wait(0.2f);
		Assert.True(sheet.activeSelf);
		CarEntity other = Bots(game).First(b => b != frozen);
		// Putting another bot at the frozen car's position is what breaks the ice.
		other.ReplaceRelativePosition(frozen.relativePosition.value);
		game.Host.Wait(0.2f);
		Assert.False(sheet.activeSelf); // another car breaks the ice
	}

	[Fact]
	public void AHarpoonsRopeRunsToItsHookWhichSparklesWhenItCatchesACar() {
		using var game = Race();
		Until(game, () => game.State == GameState.Game, 10f);
		Line(game);
		Play(game, Player(game), CardType.Harpoon);
		Until(game, () => game.Contexts.ability.GetEntities(AbilityMatcher.HarpoonHook).Any(h => h.hasView), 3f);
		AbilityEntity hook = game.Contexts.ability.GetEntities(AbilityMatcher.HarpoonHook).Single();
		AbilityEntity holder = game.Contexts.ability.GetEntities(AbilityMatcher.HarpoonHolder).Single();
		LineRenderer rope = View(holder).GetComponent<LineRenderer>();
		Transform anchor = View(hook).Find("Anchor");
		Assert.Equal(0, anchor.childCount);
		Until(game, () => hook.harpoonHookState.value == HarpoonHookState.Overtake, 3f);
		game.Host.Wait(0.1f);
		Assert.True(rope.positionCount >= 2);
		// The rope's first point must lie within 0.01 of the holder and its last point within 0.01
		// of the hook's anchor. Only then do sparkles appear under the anchor.
		Assert.InRange((View(holder).position - rope.GetPosition(0)).magnitude, 0f, 0.01f);
		Assert.InRange((anchor.position - rope.GetPosition(rope.positionCount - 1)).magnitude, 0f, 0.01f);
		Assert.Single(game.Contexts.ability.GetEntities(AbilityMatcher.Asset), v => v.asset.name == Data.Assets.abilityVfx[AbilityVfxType.HarpoonSparkles] && View(v).parent == anchor);
	}

	[Fact]
	public void AGhostCarFadesToTheGhostsOpacityAndBackAndATurboTrailStartsAtTheCarsTrailRoot() {
		using var game = Race();
		Until(game, () => game.State == GameState.Game, 10f);
		Line(game);
		CarEntity player = Player(game);
		Spine.Skeleton car = View(player).Find("Body/Car").GetComponent<SkeletonAnimation>().skeleton;
		SpriteRenderer rim = View(player).Find("Body/FrontWheel/Rotation/Rim").GetComponent<SpriteRenderer>();
		Play(game, player, CardType.Ghost);
		// Parses the name as an AbilityVfxType and checks for an effect with a view parented to
		// the player's view.
		Func<string, bool> vfx = name => game.Contexts.ability.GetEntities(AbilityMatcher.Asset).Any(v =>
			v.asset.name == Data.Assets.abilityVfx[(AbilityVfxType)Enum.Parse(typeof(AbilityVfxType), name)] && v.hasView && View(v).parent == View(player));
		game.Host.Wait(0.5f);
		Assert.True(player.hasGhost && vfx("GhostStart") && vfx("GhostIdle"));
		float opacity = player.ghost.info.opacity;
		// The ghost's opacity is applied to both the Spine skeleton and the rim sprite. Both
		// return to 1 after the ghost ends.
		Assert.Equal(opacity, car.A);
		Assert.Equal(opacity, rim.color.a);
		Until(game, () => !player.hasGhost, 5f);
		game.Host.Wait(0.5f);
		Assert.Equal(1f, car.A);
		Assert.Equal(1f, rim.color.a);
		Assert.True(vfx("GhostDestruction"));

		Play(game, player, CardType.Turbo);
		Until(game, () => game.Contexts.ability.GetEntities(AbilityMatcher.AbilityTrail).Any(t => t.hasView), 3f);
		AbilityEntity trail = game.Contexts.ability.GetEntities(AbilityMatcher.AbilityTrail).Single();
		// The turbo trail starts where the car's Trail child stands.
		Assert.Equal(View(player).Find("Trail").position, View(trail).position);
	}

	[Fact]
	public void PlayingACardShakesItsEmitterAndAnAtomicRocketsBlastIsAsWideAsItsDamageRadius() {
		using var game = Race();
		Until(game, () => game.State == GameState.Game, 10f);
		Line(game);
		CarEntity player = Player(game);
		Transform gun = View(player).Find("Emitters/Gun").GetChild(0).Find("Sprite");
		Assert.Equal(Vector3.one, gun.localScale);
		Play(game, player, CardType.AtomicRocket);
		// The gun sprite's scale must change and then return to one.
		Until(game, () => gun.localScale != Vector3.one, 2f);
		Until(game, () => gun.localScale == Vector3.one, 2f);

		AbilityEntity blast = null;
		// Polls in 0.01 s steps, up to 500 steps or 5 s. This finer step than Until's catches a
		// blast view that exists only briefly.
		for (int i = 0; i < 500 && blast == null; i++) {
			game.Host.Wait(0.01f);
			blast = game.Contexts.ability.GetEntities(AbilityMatcher.AreaDamage).FirstOrDefault(a => a.hasView);
		}
		Assert.NotNull(blast);
		AbilityEntity rocket = blast.abilityHandler.value;
		// The blast's x scale is a quarter of the damage radius at the rocket's level, so radius 8
		// gives 2.
		float radius = ((AtomicRocketAbilityData)Data.Cards.GetCardAbilityData(CardType.AtomicRocket)).GetInfo(rocket.level.value).radiusDamage;
		Assert.Equal(radius * 0.25f, View(blast).localScale.x);
	}

	[Fact]
	public void TheDriverTauntsOnGainingAPlaceRagesOnLosingOneAndWincesWhenHit() {
		using var game = Race();
		Until(game, () => game.State == GameState.Game, 10f);
		Line(game);
		CarEntity player = Player(game);
		SkeletonAnimation driver = View(player).Find("Body/Character").GetComponent<SkeletonAnimation>();
		// At x 10 the player passes the bot at 6 and is first, which plays taunt. At -10 it falls
		// behind the bot at -6, which plays rage. Taking damage plays pain.
		player.ReplaceRelativePosition(new Vector3(10f, 0f));
		game.Host.Wait(0.1f);
		Assert.Equal(1, player.place.value);
		Assert.Equal("car_emotions_taunt", driver.AnimationName);
		player.ReplaceRelativePosition(new Vector3(-10f, 0f));
		game.Host.Wait(0.1f);
		Assert.Equal("car_emotions_rage", driver.AnimationName);
		player.ReplaceCarDamage(10f);
		game.Host.Wait(0.1f);
		Assert.Equal("car_emotions_pain", driver.AnimationName);
	}

	// Waits until done, reading the mode's tutorial as it comes.
	static void Read(GameSession game, Func<bool> done) {
		// Up to 600 steps of 0.1 s, which is 60 s, before the final assert.
		for (int i = 0; i < 600 && !done(); i++) {
			game.Host.Wait(0.1f);
			if (game.Host.FindActive("Announcer(Clone)/Continue") != null) game.Tap("Announcer(Clone)/Continue");
		}
		Assert.True(done());
	}
}
