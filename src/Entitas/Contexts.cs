public partial class Contexts : Entitas.IContexts {

    /// <summary>
    /// Created lazily on first read. The setter lets the instance be swapped or cleared, and after
    /// a clear the next read builds a fresh set of contexts.
    /// </summary>
    public static Contexts sharedInstance {
        get {
            if (_sharedInstance == null) {
                _sharedInstance = new Contexts();
            }

            return _sharedInstance;
        }
        set { _sharedInstance = value; }
    }

    static Contexts _sharedInstance;

    public AbilityContext ability { get; set; }
    public AnalyticsContext analytics { get; set; }
    public BossContext boss { get; set; }
    public BotContext bot { get; set; }
    public CameraContext camera { get; set; }
    public CarContext car { get; set; }
    public CardContext card { get; set; }
    public EmitterContext emitter { get; set; }
    public GameContext game { get; set; }
    public LeagueContext league { get; set; }
    public LocationContext location { get; set; }
    public MetaContext meta { get; set; }
    public MissionContext mission { get; set; }
    public MotionContext motion { get; set; }
    public ShellContext shell { get; set; }
    public ShopContext shop { get; set; }
    public SlotContext slot { get; set; }
    public SoundContext sound { get; set; }
    public StatsContext stats { get; set; }
    public UaContext ua { get; set; }
    public UiContext ui { get; set; }
    public VibrationContext vibration { get; set; }
    public ScenarioContext scenario { get; set; }
    public ProposalContext proposal { get; set; }
    public PursuitContext pursuit { get; set; }

    /// <summary>
    /// Builds a new array on each read, in the order the properties are declared; Reset walks this
    /// array, so a context left out here would not be reset.
    /// </summary>
    public Entitas.IContext[] allContexts { get { return new Entitas.IContext [] { ability, analytics, boss, bot, camera, car, card, emitter, game, league, location, meta, mission, motion, shell, shop, slot, sound, stats, ua, ui, vibration, scenario, proposal, pursuit }; } }

    /// <summary>
    /// Every context is created before InitializeEntityIndices, which needs the location, ui and
    /// proposal contexts to exist already.
    /// </summary>
    public Contexts() {
        ability = new AbilityContext();
        analytics = new AnalyticsContext();
        boss = new BossContext();
        bot = new BotContext();
        camera = new CameraContext();
        car = new CarContext();
        card = new CardContext();
        emitter = new EmitterContext();
        game = new GameContext();
        league = new LeagueContext();
        location = new LocationContext();
        meta = new MetaContext();
        mission = new MissionContext();
        motion = new MotionContext();
        shell = new ShellContext();
        shop = new ShopContext();
        slot = new SlotContext();
        sound = new SoundContext();
        stats = new StatsContext();
        ua = new UaContext();
        ui = new UiContext();
        vibration = new VibrationContext();
        scenario = new ScenarioContext();
        proposal = new ProposalContext();
        pursuit = new PursuitContext();

        InitializeEntityIndices();
    }

    /// <summary>
    /// Calls Reset on each context in the order of allContexts; the context objects themselves stay
    /// the same.
    /// </summary>
    public void Reset() {
        var contexts = allContexts;
        for (int i = 0; i < contexts.Length; i++) {
            contexts[i].Reset();
        }
    }
}

public partial class Contexts {

    /// <summary>
    /// Names of the entity indices; a context looks up an index by this string, so each name must
    /// be unique within its context.
    /// </summary>
    public const string Chunk = "Chunk";
    public const string IntegerDynamicTarget = "IntegerDynamicTarget";
    public const string Popup = "Popup";
    public const string Proposal = "Proposal";

    /// <summary>
    /// Each index maps a key taken from a component to the entities whose component holds that key,
    /// and it stays current through the matched group.
    /// </summary>
    public void InitializeEntityIndices() {
        // Location entities keyed by the layer entity that their ChunkComponent points to, so the
        // chunks of a layer can be found from that layer entity.
        location.AddEntityIndex(new Entitas.EntityIndex<LocationEntity, LocationEntity>(
            Chunk,
            location.GetGroup(LocationMatcher.Chunk),
            (e, c) => ((ChunkComponent)c).layerEntity));
        // Ui entities keyed by their IIntegerDynamic target object; an EntityIndex allows many
        // entities per key.
        ui.AddEntityIndex(new Entitas.EntityIndex<UiEntity, IIntegerDynamic>(
            IntegerDynamicTarget,
            ui.GetGroup(UiMatcher.IntegerDynamicTarget),
            (e, c) => ((IntegerDynamicTargetComponent)c).value));
        // Ui entities keyed by PopupType, so the open popups of one type can be found.
        ui.AddEntityIndex(new Entitas.EntityIndex<UiEntity, PopupType>(
            Popup,
            ui.GetGroup(UiMatcher.Popup),
            (e, c) => ((PopupComponent)c).type));
        // Proposal entities keyed by the nested ProposalComponent.Type value.
        proposal.AddEntityIndex(new Entitas.EntityIndex<ProposalEntity, ProposalComponent.Type>(
            Proposal,
            proposal.GetGroup(ProposalMatcher.Proposal),
            (e, c) => ((ProposalComponent)c).value));
    }
}
