/*
 * Gathers every game-data ScriptableObject behind one static access point. Each static property
 * reads the matching serialized field from Instance, so callers write Data.Cars or Data.Missions
 * instead of holding references of their own. MissionRewardWeight reaches Data.Missions this way,
 * and PursuitData reaches Data.Chests. The fields are private and assigned in the inspector on the
 * asset created from the menu entry. Nothing here checks them, so an unassigned slot comes back as
 * null to whoever asks for it.
 */
using UnityEngine;

[CreateAssetMenu(menuName = "Data/Data", fileName = "Data")]
public sealed class Data : SerializedScriptableSingleton<Data>
{
	/// <summary>
	/// Every accessor dereferences Instance on each call and returns the field as stored, with no
	/// caching or lazy creation here. These accessors therefore work only once Instance resolves to
	/// the configured asset.
	/// </summary>
	public static AssetPaths Assets { get { return Instance.assets; } }
	public static ShellsData Shells { get { return Instance.shells; } }
	public static CarsData Cars { get { return Instance.cars; } }
	public static CardsData Cards { get { return Instance.cards; } }
	public static RaritiesData Rarities { get { return Instance.rarities; } }
	public static LocationsData Locations { get { return Instance.locations; } }
	public static CarsMotionData CarsMotion { get { return Instance.carsMotion; } }
	public static CameraData Camera { get { return Instance.camera; } }
	public static AnnouncersData Announcers { get { return Instance.announcers; } }
	public static CurrencyData Currency { get { return Instance.currency; } }
	public static RankData Rank { get { return Instance.rank; } }
	public static ScalesData Scales { get { return Instance.scales; } }
	public static SlotsData Slots { get { return Instance.slots; } }
	public static ChestsData Chests { get { return Instance.chests; } }
	public static BotData Bot { get { return Instance.bot; } }
	public static ShopData ShopData { get { return Instance.shopData; } }
	public static TutorialData Tutorial { get { return Instance.tutorial; } }
	public static SoundsData SoundsData { get { return Instance.soundsData; } }
	public static PursuitData Pursuit { get { return Instance.pursuitData; } }
	public static GameNotificationsData GameNotificationsData { get { return Instance.gameNotificationsData; } }
	public static NotificationMessagesData NotificationsData { get { return Instance.notificationsData; } }
	public static RateData RateData { get { return Instance.rateData; } }
	public static IntegerDynamicData IntegerDynamic { get { return Instance.integerDynamicData; } }
	public static ButtonAnimationData ButtonAnimationData { get { return Instance.buttonAnimationData; } }
	public static ClansData Clans { get { return Instance.clansData; } }
	public static ShakesData Shakes { get { return Instance.shakesData; } }
	public static MissionsData Missions { get { return Instance.missionsData; } }
	public static RewardScreenData RewardScreen { get { return Instance.rewardScreenData; } }
	public static BalancingCommonData BalancingCommon { get { return Instance.balancingCommon; } }

	/// <summary>
	/// These are the serialized backing references, one per accessor above. Property and field
	/// names do not always match: Pursuit reads pursuitData, NotificationsData reads
	/// notificationsData and Clans reads clansData. Renaming a field drops the reference saved on
	/// the asset, while the accessor keeps compiling.
	/// </summary>
	[SerializeField] private AssetPaths assets;
	[SerializeField] private ShellsData shells;
	[SerializeField] private CarsData cars;
	[SerializeField] private CardsData cards;
	[SerializeField] private RaritiesData rarities;
	[SerializeField] private LocationsData locations;
	[SerializeField] private CarsMotionData carsMotion;
	[SerializeField] private CameraData camera;
	[SerializeField] private AnnouncersData announcers;
	[SerializeField] private CurrencyData currency;
	[SerializeField] private RankData rank;
	[SerializeField] private ScalesData scales;
	[SerializeField] private SlotsData slots;
	[SerializeField] private ChestsData chests;
	[SerializeField] private BotData bot;
	[SerializeField] private ShopData shopData;
	[SerializeField] private TutorialData tutorial;
	[SerializeField] private SoundsData soundsData;
	[SerializeField] private PursuitData pursuitData;
	[SerializeField] private NotificationMessagesData notificationsData;
	[SerializeField] private GameNotificationsData gameNotificationsData;
	[SerializeField] private RateData rateData;
	[SerializeField] private IntegerDynamicData integerDynamicData;
	[SerializeField] private ButtonAnimationData buttonAnimationData;
	[SerializeField] private ClansData clansData;
	[SerializeField] private ShakesData shakesData;
	[SerializeField] private MissionsData missionsData;
	[SerializeField] private RewardScreenData rewardScreenData;
	[SerializeField] private BalancingCommonData balancingCommon;
}
