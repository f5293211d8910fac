/*
 * Builds and holds one instance of each game service, all created from a shared Contexts object
 * and reached through a static shared instance. Initialize must run before any field is read,
 * since every field starts null. It constructs services in dependency order, handing already-built
 * services into later constructors. OnDestroy passes teardown on to five of them.
 */
using UnityEngine;

public class Services
{
    /// <summary>
    /// The instance exists once the class is loaded, but its service fields stay null until
    /// Initialize is called on it.
    /// </summary>
    public static Services sharedInstance = new Services();

    /// <summary>
    /// Interface-typed fields receive Unity-specific implementations in Initialize.
    /// </summary>
    public IViewService ViewService;
    public ITimeService TimeService;
        
    public CardService CardService;
    public CarsMotionService CarsMotionService;
    public CameraService CameraService;
    public LocationService LocationService;
    public PhysicsService PhysicsService;
    public BotService BotService;
    public AnnouncerService AnnouncerService;
    public VfxService VfxService;
    public PrefsService PrefsService;
    public RankService RankService;
    public CurrencyService CurrencyService;
    public BankService BankService;
    public AdsService AdsService;
    public AbilityResultService AbilityResultService;
    public CarsAbilityService CarsAbilityService;
    public ShopService ShopService;
    public SoundService SoundService;
    public AnalyticsService AnalyticsService;
    public StatsService StatsService;
    public InternetService InternetService;
    public LocalNotificationService LocalNotificationService;
    public RateService RateService;
    public GameService GameService;
    public ChestsService ChestsService;
    public VibrationService VibrationService;
    public TimeValidationService TimeValidationService;
    public MissionsService MissionsService;
    public RewardService RewardService;

    /// <summary>
    /// Order matters here: a constructor that takes another service gets that field's value at the
    /// moment of the call, so each dependency must be assigned above its user; for example, moving
    /// the PrefsService line below GameService would pass null into GameService. Calling Initialize
    /// again replaces every service with a new instance.
    /// </summary>
    public void Initialize(Contexts contexts)
    {
        ViewService = new UnityViewService(contexts);
        TimeService = new UnityTimeService(contexts);

        PrefsService = new PrefsService(contexts);
        GameService = new GameService(contexts, PrefsService, TimeService);
        AnalyticsService = new AnalyticsService(contexts, PrefsService, GameService);
        AdsService = new AdsService(contexts, AnalyticsService);
        RankService = new RankService(contexts, PrefsService);
        VibrationService = new VibrationService(contexts);
        CardService = new CardService(contexts);
        CarsMotionService = new CarsMotionService(contexts);
        CameraService = new CameraService(contexts);
        LocationService = new LocationService(contexts);
        PhysicsService = new PhysicsService(contexts);
        BotService = new BotService(contexts);
        AnnouncerService = new AnnouncerService(contexts);
        VfxService = new VfxService(contexts);
        CurrencyService = new CurrencyService(contexts);
        ShopService = new ShopService(contexts);
        // BankService needs ShopService, PrefsService, TimeService, RankService and
        // AnalyticsService, all assigned above this line.
        BankService = new BankService(contexts, ShopService, PrefsService, TimeService, RankService, AnalyticsService);
        AbilityResultService = new AbilityResultService(contexts);
        CarsAbilityService = new CarsAbilityService(contexts);
        SoundService = new SoundService(contexts, PrefsService);
        InternetService = new InternetService(contexts);
        StatsService = new StatsService(contexts, PrefsService, AnalyticsService, InternetService);
        RateService = new RateService(contexts, PrefsService, AnalyticsService);
        LocalNotificationService = new LocalNotificationService(contexts);
        ChestsService = new ChestsService(contexts, PrefsService, AdsService, TimeService, AnalyticsService);
        MissionsService = new MissionsService(contexts, PrefsService, TimeService);
        // This comes near the end because it takes six services, including StatsService,
        // ChestsService and MissionsService, which are built just above.
        TimeValidationService = new TimeValidationService(contexts, StatsService, ChestsService, PrefsService, InternetService, GameService, MissionsService);
        RewardService = new RewardService(contexts, ViewService, ChestsService, RankService, AnalyticsService);
    }

    /// <summary>
    /// Only these five services receive OnDestroy. If Initialize never ran, these fields are null
    /// and the first call throws NullReferenceException.
    /// </summary>
    public void OnDestroy()
    {
        CameraService.OnDestroy();
        AdsService.OnDestroy();
        ShopService.OnDestroy();
        StatsService.OnDestroy();
        TimeService.OnDestroy();
    }
}
