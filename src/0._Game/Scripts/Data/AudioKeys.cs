/// <summary>
/// Groups string constants for sound keys into nested static classes: Ability, with one class per
/// ability, then BackgroundMusic, Car, Character and Ui, where Ui nests Popups, Screens and Start.
/// The classes hold no state and no methods. Being const, each value is built into every place that
/// uses it at compile time, and only the text exists at run time, so
/// AudioKeys.Ability.Rocket.ROCKET_FLIGHT is just "rocket_flight". Nesting shapes only the C# path,
/// so two constants in different classes with equal text name the same key, and renaming a constant
/// leaves its key unchanged.
/// </summary>
public static class AudioKeys
{
    /// <summary>
    /// Holds one nested class per ability, sorted alphabetically from AbsorbingShield to TurboSlam.
    /// Every value here begins with its class name in lower snake case, so AbsorbingTurbo gives
    /// "absorbing_turbo_" and Turbo gives "turbo_". That prefix keeps keys of different abilities
    /// apart, because the nesting leaves no trace in the string.
    /// </summary>
    public static class Ability {
        /// <summary>
        /// AbsorbingShield, AbsorbingTurbo, Drone, Flamethrower, Ghost, HealingShield and Shield
        /// each carry both an ACTIVATED and a DEACTIVATED key. These are two independent strings,
        /// and nothing here ties them together as a pair.
        /// </summary>
        public static class AbsorbingShield {
            public const string ABSORBING_SHIELD_ACTIVATED = "absorbing_shield_activated";
            public const string ABSORBING_SHIELD_DEACTIVATED = "absorbing_shield_deactivated";
        }

        /// <summary>
        /// Besides the activation pair, this class adds an ABSORBS key, as HealingShield does, so
        /// both classes hold three keys with matching suffixes.
        /// </summary>
        public static class AbsorbingTurbo
        {
            public const string ABSORBING_TURBO_ABSORBS = "absorbing_turbo_absorbs";
            public const string ABSORBING_TURBO_ACTIVATED = "absorbing_turbo_activated";
            public const string ABSORBING_TURBO_DEACTIVATED = "absorbing_turbo_deactivated";
        }

        /// <summary>
        /// With six keys, AtomicRocket is the largest ability class. Its ascend, descend, siren,
        /// set-target, flight and explosion keys are listed alphabetically, so their order says
        /// nothing about when each is used.
        /// </summary>
        public static class AtomicRocket
        {
            public const string ATOMIC_ROCKET_ASCEND = "atomic_rocket_ascend";
            public const string ATOMIC_ROCKET_DESCEND = "atomic_rocket_descend";
            public const string ATOMIC_ROCKET_EXPLOSION = "atomic_rocket_explosion";
            public const string ATOMIC_ROCKET_FLIGHT = "atomic_rocket_flight";
            public const string ATOMIC_ROCKET_SET_TARGET = "atomic_rocket_set_target";
            public const string ATOMIC_ROCKET_SIREN = "atomic_rocket_siren";
        }

        /// <summary>
        /// Beacon shares the EXPLOSION and SHOOTED suffixes of the rocket classes but has ALIVE and
        /// ATTACH in place of FLIGHT and SET_TARGET.
        /// </summary>
        public static class Beacon
        {
            public const string BEACON_ALIVE = "beacon_alive";
            public const string BEACON_ATTACH = "beacon_attach";
            public const string BEACON_EXPLOSION = "beacon_explosion";
            public const string BEACON_SHOOTED = "beacon_shooted";
        }

        public static class BoomJump
        {
            public const string BOOM_JUMP_ACTIVATED = "boom_jump_avtivated";
            public const string BOOM_JUMP_EXPLOSION = "boom_jump_explosion";
        }

        /// <summary>
        /// Drone combines the activation pair with SET_TARGET and SHOOT. The rocket classes use
        /// SHOOTED instead, so a Drone key can't be built by swapping the prefix on a rocket key.
        /// </summary>
        public static class Drone
        {
            public const string DRONE_ACTIVATED = "drone_activated";
            public const string DRONE_DEACTIVATED = "drone_deactivated";
            public const string DRONE_SET_TARGET = "drone_set_target";
            public const string DRONE_SHOOT = "drone_shoot";
        }

        /// <summary>
        /// Emp is one of five classes with a CHARGE_ACTIVATED key, along with Mine,
        /// SelfDestruction, Shock and TurboSlam; each uses its own prefix.
        /// </summary>
        public static class Emp
        {
            public const string EMP_CHARGE_ACTIVATED = "emp_charge_activated";
            public const string EMP_EXPLOSION = "emp_explosion";
        }

        /// <summary>
        /// EnergySpeedUp, Flash, Regeneration, Roll, Slowdown, Spikes and Turbo each hold a single
        /// key; Roll's key is a jump key, not an activation key.
        /// </summary>
        public static class EnergySpeedUp
        {
            public const string ENERGY_SPEED_UP_ACTIVATED = "energy_speed_up_activated";
        }

        /// <summary>
        /// Flamethrower adds a separate FIRE key alongside its activation pair.
        /// </summary>
        public static class Flamethrower
        {
            public const string FLAMETHROWER_ACTIVATED = "flamethrower_activated";
            public const string FLAMETHROWER_DEACTIVATED = "flamethrower_deactivated";
            public const string FLAMETHROWER_FIRE = "flamethrower_fire";
        }

        public static class Flash
        {
            public const string FLASH_ACTIVATED = "flash_activated";
        }

        public static class FrozenRocket
        {
            public const string FROZEN_ROCKET_EXPLOSION = "frozen_rocket_explosion";
            public const string FROZEN_ROCKET_FLIGHT = "frozen_rocket_flight";
            public const string FROZEN_ROCKET_SET_TARGET = "frozen_rocket_set_target";
            public const string FROZEN_ROCKET_SHOOTED = "frozen_rocket_shooted";
        }

        public static class Ghost
        {
            public const string GHOST_ACTIVATED = "ghost_activated";
            public const string GHOST_DEACTIVATED = "ghost_deactivated";
        }

        /// <summary>
        /// Grenade keeps LAUNCH and SHOOT as two distinct strings next to EXPLOSION.
        /// </summary>
        public static class Grenade
        {
            public const string GRENADE_EXPLOSION = "grenade_explosion";
            public const string GRENADE_LAUNCH = "grenade_launch";
            public const string GRENADE_SHOOT = "grenade_shoot";
        }

        /// <summary>
        /// Harpoon's four keys cover shot, fly, hit and detach; its FLY suffix differs from the
        /// FLIGHT suffix the rocket classes use.
        /// </summary>
        public static class Harpoon
        {
            public const string HARPOON_DETACH = "harpoon_detach";
            public const string HARPOON_FLY = "harpoon_fly";
            public const string HARPOON_HIT = "harpoon_hit";
            public const string HARPOON_SHOT = "harpoon_shot";
        }

        public static class HealingShield
        {
            public const string HEALING_SHIELD_ABSORBS = "healing_shield_absorbs";
            public const string HEALING_SHIELD_ACTIVATED = "healing_shield_activated";
            public const string HEALING_SHIELD_DEACTIVATED = "healing_shield_deactivated";
        }

        public static class Mine
        {
            public const string MINE_CHARGE_ACTIVATED = "mine_charge_activated";
            public const string MINE_EXPLOSION = "mine_explosion";
            public const string MINE_PUT = "mine_put";
        }

        public static class Regeneration
        {
            public const string REGENERATION_ACTIVATED = "regeneration_activated";
        }

        /// <summary>
        /// Rocket, RocketSwarm, SmartRocket and FrozenRocket share the same four suffixes,
        /// EXPLOSION, FLIGHT, SET_TARGET and SHOOTED, and differ only in prefix; for example,
        /// SmartRocket's flight key is "smart_rocket_flight".
        /// </summary>
        public static class Rocket
        {
            public const string ROCKET_EXPLOSION = "rocket_explosion";
            public const string ROCKET_FLIGHT = "rocket_flight";
            public const string ROCKET_SET_TARGET = "rocket_set_target";
            public const string ROCKET_SHOOTED = "rocket_shooted";
        }

        public static class RocketSwarm
        {
            public const string ROCKET_SWARM_EXPLOSION = "rocket_swarm_explosion";
            public const string ROCKET_SWARM_FLIGHT = "rocket_swarm_flight";
            public const string ROCKET_SWARM_SET_TARGET = "rocket_swarm_set_target";
            public const string ROCKET_SWARM_SHOOTED = "rocket_swarm_shooted";
        }

        public static class Roll
        {
            public const string ROLL_JUMP = "roll_jump";
        }

        /// <summary>
        /// SelfDestruction and Shock both have a CONSEQUENCE_ELECTRIC key, kept apart only by their
        /// prefixes.
        /// </summary>
        public static class SelfDestruction
        {
            public const string SELF_DESTRUCTION_CHARGE_ACTIVATED = "self_destruction_charge_activated";
            public const string SELF_DESTRUCTION_CONSEQUENCE_ELECTRIC = "self_destruction_consequence_electric";
            public const string SELF_DESTRUCTION_EXPLOSION = "self_destruction_explosion";
        }

        public static class Shield
        {
            public const string SHIELD_ACTIVATED = "shield_activated";
            public const string SHIELD_DEACTIVATED = "shield_deactivated";
        }

        public static class Shock
        {
            public const string SHOCK_CHARGE_ACTIVATED = "shock_charge_activated";
            public const string SHOCK_CONSEQUENCE_ELECTRIC = "shock_consequence_electric";
            public const string SHOCK_SET_TARGET = "shock_set_target";
            public const string SHOCK_SHOOT = "shock_shoot";
        }

        public static class Slowdown
        {
            public const string SLOWDOWN_ACTIVATED = "slowdown_actiavted";
        }

        public static class SmartRocket
        {
            public const string SMART_ROCKET_EXPLOSION = "smart_rocket_explosion";
            public const string SMART_ROCKET_FLIGHT = "smart_rocket_flight";
            public const string SMART_ROCKET_SET_TARGET = "smart_rocket_set_target";
            public const string SMART_ROCKET_SHOOTED = "smart_rocket_shooted";
        }

        public static class Spikes
        {
            public const string SPIKES_PUT = "spikes_put";
        }

        public static class Turbo
        {
            public const string TURBO_ACTIVATED = "turbo_activated";
        }

        /// <summary>
        /// TurboSlam values start with "turbo_slam_", which itself begins with Turbo's "turbo_"
        /// prefix, so matching keys on "turbo_" alone would catch both classes.
        /// </summary>
        public static class TurboSlam
        {
            public const string TURBO_SLAM_ACCELERATION = "turbo_slam_acceleration";
            public const string TURBO_SLAM_CHARGE_ACTIVATED = "turbo_slam_charge_activated";
        }
    }

    /// <summary>
    /// Holds two music keys, one for the hangar and one in game. As in every top-level group
    /// outside Ability, the values start with the group name, here "background_music_".
    /// </summary>
    public static class BackgroundMusic
    {
        public const string BACKGROUND_MUSIC_HANGAR = "background_music_hangar";
        public const string BACKGROUND_MUSIC_INGAME = "background_music_ingame";
    }

    /// <summary>
    /// Holds twelve car keys. The three numbered explosion keys are separate strings, and nothing
    /// in this class chooses among them.
    /// </summary>
    public static class Car
    {
        public const string CAR_DRIVE = "car_drive";
        public const string CAR_EXPLOSION_1 = "car_explosion_1";
        public const string CAR_EXPLOSION_2 = "car_explosion_2";
        public const string CAR_EXPLOSION_3 = "car_explosion_3";
        public const string CAR_IDLE = "car_idle";
        public const string CAR_START = "car_start";
        public const string CAR_ON_SPRINGBOARD = "car_on_springboard";
        public const string CAR_SIREN_DESTROYED_SCREECHING = "car_siren_destroyed_screeching";
        public const string CAR_SIREN_LOOP = "car_siren_loop";
        public const string CAR_SIREN_START = "car_siren_start";
        public const string CAR_START_SMOKING = "car_start_smoking";
        public const string CAR_START_TURBO = "car_start_turbo";
    }

    /// <summary>
    /// Blank lines split this class into ten single reaction keys and three numbered sets of three:
    /// tutorial, police radio woman and police radio man.
    /// </summary>
    public static class Character
    {
        public const string CHARACTER_OOO_1 = "character_ooo_1";
        public const string CHARACTER_OOO_2 = "character_ooo_2";
        public const string CHARACTER_AAA_1 = "character_AAA_1";
        public const string CHARACTER_AAA_2 = "character_AAA_2";
        public const string CHARACTER_AAA_3 = "character_AAA_3";
        public const string CHARACTER_PHHOUCH = "character_phhouch";
        public const string CHARACTER_OUCH = "character_ouch";
        public const string CHARACTER_WOW = "character_wow";
        public const string CHARACTER_UUU = "character_uuu";
        public const string CHARACTER_KHEE = "character_khee";

        public const string CHARACTER_TUTORIAL_BLABLA_1 = "character_tutorial_blabla_1";
        public const string CHARACTER_TUTORIAL_BLABLA_2 = "character_tutorial_blabla_2";
        public const string CHARACTER_TUTORIAL_BLABLA_3 = "character_tutorial_blabla_3";

        public const string CHARACTER_POLICE_RADIO_WOMAN_1 = "character_police_radio_woman_1";
        public const string CHARACTER_POLICE_RADIO_WOMAN_2 = "character_police_radio_woman_2";
        public const string CHARACTER_POLICE_RADIO_WOMAN_3 = "character_police_radio_woman_3";

        public const string CHARACTER_POLICE_RADIO_MAN_1 = "character_police_radio_man_1";
        public const string CHARACTER_POLICE_RADIO_MAN_2 = "character_police_radio_man_2";
        public const string CHARACTER_POLICE_RADIO_MAN_3 = "character_police_radio_man_3";
    }

    /// <summary>
    /// Holds ten general UI keys directly, then nests Popups, Screens and Start. Every value in Ui
    /// and its nested classes begins with "ui_".
    /// </summary>
    public static class Ui
    {
        public const string UI_BUTTON_CLICK_BACK = "ui_button_click_back";
        public const string UI_BUTTON_CLICK_BUY_DEFAULT = "ui_button_click_buy_default";
        public const string UI_BUTTON_CLICK_BUY_SLOT = "ui_button_click_buy_slot";
        public const string UI_BUTTON_CLICK_DEFAULT = "ui_button_click_default";
        public const string UI_BUTTON_CLICK_DUST_OFF = "ui_button_click_dust_off";
        public const string UI_BUTTON_CLICK_DUST_ON = "ui_button_click_dust_on";
        public const string UI_COINS_COLLECT = "ui_coins_collect";
        public const string UI_DAILY_MISSION_COMPLETED = "ui_daily_mission_completed";
        public const string UI_PRIZE_CHEST = "ui_prize_chest";
        public const string UI_TAB_CLICK_DEFAULT = "ui_tab_click_default";

        /// <summary>
        /// Popups has one direct key and a nested Card class with one upgrade key; both values
        /// begin with "ui_popups_".
        /// </summary>
        public static class Popups
        {
            public const string UI_POPUPS_FLAG_TRIGGER_UP = "ui_popups_flag_trigger_up";

            public static class Card
            {
                public const string UI_POPUPS_CARD_BUTTON_CLICK_UPGRADE = "ui_popups_card_button_click_upgrade";
            }
        }

        /// <summary>
        /// Screens holds two start-flags keys and six nested classes, but value prefixes don't
        /// follow the class path. Hangar and Pursuit values start with "ui_screens_", while Chest,
        /// GameResult, League and Shop leave out "screens"; for example, Shop's key is
        /// "ui_shop_button_buy".
        /// </summary>
        public static class Screens
        {
            public const string UI_SCREENS_START_FLAGS_BACKWARDS = "ui_screens_start_flags_backwards";
            public const string UI_SCREENS_START_FLAGS_FORWARDS = "ui_screens_start_flags_forwards";

            /// <summary>
            /// Holds sixteen keys: two sets covering the common, epic and rare rarities, each
            /// rarity with a plain key and a _SHOW key, followed by gear, gem, gold and open keys.
            /// </summary>
            public static class Chest
            {
                public const string UI_CHEST_CAR_COMMON = "ui_chest_common";
                public const string UI_CHEST_CAR_COMMON_SHOW = "ui_chest_common_show";
                public const string UI_CHEST_CAR_EPIC = "ui_chest_epic";
                public const string UI_CHEST_CAR_EPIC_SHOW = "ui_chest_epic_show";
                public const string UI_CHEST_CAR_RARE = "ui_chest_rare";
                public const string UI_CHEST_CAR_RARE_SHOW = "ui_chest_rare_show";

                public const string UI_CHEST_CARD_COMMON = "ui_chest_card_common";
                public const string UI_CHEST_CARD_COMMON_SHOW = "ui_chest_card_common_show";
                public const string UI_CHEST_CARD_EPIC = "ui_chest_card_epic";
                public const string UI_CHEST_CARD_EPIC_SHOW = "ui_chest_card_epic_show";
                public const string UI_CHEST_CARD_RARE = "ui_chest_card_rare";
                public const string UI_CHEST_CARD_RARE_SHOW = "ui_chest_card_rare_show";

                public const string UI_CHEST_GEAR = "ui_chest_gear";
                public const string UI_CHEST_GEM = "ui_chest_gem";

                public const string UI_CHEST_GOLD = "ui_chest_gold";
                public const string UI_CHEST_OPEN = "ui_chest_open";
            }

            /// <summary>
            /// Holds eight result-screen keys for boss outcomes, slow motion, pipe fire and
            /// placement; first place and not-first place are two distinct keys.
            /// </summary>
            public static class GameResult
            {
                public const string UI_GAMERESULT_FINISH_BOSS_LOSE = "ui_gameresult_boss_lose";
                public const string UI_GAMERESULT_FINISH_BOSS_UNLOCK_CONTENT = "ui_gameresult_boss_unlock_content";
                public const string UI_GAMERESULT_FINISH_BOSS_WIN = "ui_gameresult_boss_win";
                public const string UI_GAMERESULT_FINISH_SLOWMOTION = "ui_gameresult_finish_slowmotion";
                public const string UI_GAMERESULT_FIRE_FROM_PIPES = "ui_gameresult_fire_from_pipes";
                public const string UI_GAMERESULT_FIRE_FROM_PIPES_START = "ui_gameresult_fire_from_pipes_start";
                public const string UI_GAMERESULT_FIRST_PLACE = "ui_gameresult_first_place";
                public const string UI_GAMERESULT_NOT_FIRST_PLACE = "ui_gameresult_not_first_place";
            }

            /// <summary>
            /// Holds seventeen hangar keys for buttons, car actions, card removal and counters
            /// being added to; every value starts with "ui_screens_hangar_".
            /// </summary>
            public static class Hangar
            {
                public const string UI_SCREENS_HANGAR_ABILITY_BUTTON_INFO = "ui_screens_hangar_ability_button_info";
                public const string UI_SCREENS_HANGAR_ABILITY_BUTTON_UPGRADE = "ui_screens_hangar_ability_button_upgrade";
                public const string UI_SCREENS_HANGAR_ABILITY_BUTTON_USE = "ui_screens_hangar_ability_button_use";
                public const string UI_SCREENS_HANGAR_ABILITY_REMOVE_FROM_SLOT = "ui_screens_hangar_ability_remove_from_slot";
                public const string UI_SCREENS_HANGAR_BUTTON_ABILITY = "ui_screens_hangar_button_ability";
                public const string UI_SCREENS_HANGAR_BUTTON_CHEST = "ui_screens_hangar_button_chest";
                public const string UI_SCREENS_HANGAR_BUTTON_LEAGUE = "ui_screens_hangar_button_league";
                public const string UI_SCREENS_HANGAR_BUTTON_SHELL = "ui_screens_hangar_button_shell";
                public const string UI_SCREENS_HANGAR_CAR_START = "ui_screens_hangar_car_start";
                public const string UI_SCREENS_HANGAR_CAR_JUMP = "ui_screens_hangar_car_jump";
                public const string UI_SCREENS_HANGAR_CARD_DESTROY = "ui_screens_hangar_card_destroy";
                public const string UI_SCREENS_HANGAR_COINS_ADDING = "ui_screens_hangar_coins_adding";
                public const string UI_SCREENS_HANGAR_CUPS_ADDING = "ui_screens_hangar_cups_adding";
                public const string UI_SCREENS_HANGAR_GEMS_ADDING = "ui_screens_hangar_gems_adding";
                public const string UI_SCREENS_HANGAR_PURSUIT_STARS_ADDING = "ui_screens_hangar_chest_stars_adding";
                public const string UI_SCREENS_HANGAR_REPLACE_ABILITY = "ui_screens_hangar_replace_ability";
                public const string UI_SCREENS_HANGAR_REPLACE_SHELL = "ui_screens_hangar_replace_ability";
            }

            /// <summary>
            /// Holds three league keys, two for buttons and one for a new unlock.
            /// </summary>
            public static class League
            {
                public const string UI_LEAGUE_BUTTON_CARDS_INFO = "ui_league_button_cards_info";
                public const string UI_LEAGUE_BUTTON_CLAIM = "ui_league_button_claim";
                public const string UI_LEAGUE_NEW_UNLOCK = "ui_league_new_unlock";
            }

            /// <summary>
            /// Holds three pursuit keys; the star-appearance key and its in-game variant are
            /// separate strings.
            /// </summary>
            public static class Pursuit
            {
                public const string UI_SCREENS_PURSUIT_APPEAR_STAR = "ui_screens_pursuit_appear_star";
                public const string UI_SCREENS_PURSUIT_APPEAR_STAR_IN_GAME = "ui_screens_pursuit_appear_star_in_game";
                public const string UI_SCREENS_PURSUIT_SIREN = "ui_screens_pursuit_siren";
            }

            public static class Shop
            {
                public const string UI_SHOP_BUTTON_BUY = "ui_shop_button_buy";
            }

        }

        /// <summary>
        /// Holds two countdown keys, one for the count and one for its GO step, both starting with
        /// "ui_start_".
        /// </summary>
        public static class Start {
            public const string UI_START_COUNTDOWN = "ui_start_countdown";
            public const string UI_START_COUNTDOWN_GO = "ui_start_countdown_go";
        }
    }

}
