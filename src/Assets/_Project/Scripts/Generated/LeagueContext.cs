/// <summary>
/// Creates the League context with 21 component slots and SafeAERC reference counting. It also
/// exposes the LeagueLinkRank flag as a single unique entity, which the property creates or
/// destroys on demand.
/// </summary>
public sealed class LeagueContext : Entitas.Context<LeagueEntity> {
    static System.Func<Entitas.IEntity, Entitas.IAERC> _aercFactory;

    static LeagueContext() {
        _aercFactory = delegate(Entitas.IEntity entity) { return new Entitas.SafeAERC(entity); };
    }

    static System.Func<LeagueEntity> _entityFactory = () => new LeagueEntity();

    public LeagueContext() : base(21, 0, new Entitas.ContextInfo("League", LeagueComponentsLookup.componentNames, LeagueComponentsLookup.componentTypes), _aercFactory, _entityFactory) {
    }

    public LeagueEntity leagueLinkRankEntity { get { return this.GetGroup(LeagueMatcher.LeagueLinkRank).GetSingleEntity(); } }

    public bool isLeagueLinkRank {
        get { return leagueLinkRankEntity != null; }
        set {
            var entity = leagueLinkRankEntity;
            // Acts only when the requested state differs from the current one. Setting true twice
            // keeps one entity, and setting false with none present does nothing.
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isLeagueLinkRank = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }
}
