/// <summary>
/// Builds matchers over Boss entities. The AllOf/AnyOf overloads forward to the generic Entitas
/// factory, and BossLevel lazily creates and caches a single AllOf matcher for index 0.
/// </summary>
public sealed class BossMatcher {

    public static Entitas.IAllOfMatcher<BossEntity> AllOf(params int[] indices) {
        return Entitas.Matcher<BossEntity>.AllOf(indices);
    }

    public static Entitas.IAllOfMatcher<BossEntity> AllOf(params Entitas.IMatcher<BossEntity>[] matchers) {
        return Entitas.Matcher<BossEntity>.AllOf(matchers);
    }

    public static Entitas.IAnyOfMatcher<BossEntity> AnyOf(params int[] indices) {
        return Entitas.Matcher<BossEntity>.AnyOf(indices);
    }

    public static Entitas.IAnyOfMatcher<BossEntity> AnyOf(params Entitas.IMatcher<BossEntity>[] matchers) {
        return Entitas.Matcher<BossEntity>.AnyOf(matchers);
    }

    static Entitas.IMatcher<BossEntity> _matcherBossLevel;

    public static Entitas.IMatcher<BossEntity> BossLevel {
        get {
            // The first read builds the matcher and attaches the Boss name table, so it prints
            // BossLevel rather than 0. Later reads return the cached instance.
            if (_matcherBossLevel == null) {
                var matcher = (Entitas.Matcher<BossEntity>)Entitas.Matcher<BossEntity>.AllOf(BossComponentsLookup.BossLevel);
                matcher.componentNames = BossComponentsLookup.componentNames;
                _matcherBossLevel = matcher;
            }

            return _matcherBossLevel;
        }
    }
}
