/// <summary>
/// Entitas context for card entities, sized by the card component count, with creation indices
/// starting at 0 and SafeAERC reference counting. It also exposes four single-entity components:
/// BossLevel with an int value, and the Selected, SelectedSnap and UseCandidate flags. Each
/// accessor builds a group from one matcher and calls GetSingleEntity on it. That call returns null
/// when no entity matches and throws when more than one does. So at most one card entity may hold
/// each of these components at a time.
/// </summary>
public sealed class CardContext : Entitas.Context<CardEntity> {

    public CardContext()
        : base(
            CardComponentsLookup.TotalComponents,
            0,
            new Entitas.ContextInfo("Card", CardComponentsLookup.componentNames, CardComponentsLookup.componentTypes),
            (entity) => new Entitas.SafeAERC(entity),
            () => new CardEntity()
        ) {
    }

    /// <summary>
    /// Null when no entity has BossLevel, so every other BossLevel member here depends on this
    /// lookup.
    /// </summary>
    public CardEntity bossLevelEntity { get { return GetGroup(CardMatcher.BossLevel).GetSingleEntity(); } }
    /// <summary>
    /// Read hasBossLevel first; with no BossLevel entity this access fails on the null entity.
    /// </summary>
    public BossLevelComponent bossLevel { get { return bossLevelEntity.bossLevel; } }
    public bool hasBossLevel { get { return bossLevelEntity != null; } }

    /// <summary>
    /// Always creates a new entity. It throws if one already holds BossLevel, which keeps the
    /// single-entity rule from breaking.
    /// </summary>
    public CardEntity SetBossLevel(int newValue) {
        if (hasBossLevel) {
            throw new Entitas.EntitasException("Could not set BossLevel!\n" + this + " already has an entity with BossLevelComponent!",
                "You should check if the context already has a bossLevelEntity before setting it or use context.ReplaceBossLevel().");
        }
        var entity = CreateEntity();
        entity.AddBossLevel(newValue);
        return entity;
    }

    /// <summary>
    /// Set-or-replace: an existing entity keeps its identity and only has its component replaced,
    /// while a missing one is created through SetBossLevel.
    /// </summary>
    public void ReplaceBossLevel(int newValue) {
        var entity = bossLevelEntity;
        if (entity == null) {
            entity = SetBossLevel(newValue);
        } else {
            entity.ReplaceBossLevel(newValue);
        }
    }

    /// <summary>
    /// Destroys the whole entity, not just the component, and expects a BossLevel entity to exist.
    /// </summary>
    public void RemoveBossLevel() {
        bossLevelEntity.Destroy();
    }

    public CardEntity selectedEntity { get { return GetGroup(CardMatcher.Selected).GetSingleEntity(); } }

    /// <summary>
    /// The setter acts only when the requested state differs from the current one. Setting true
    /// twice creates one entity, and setting false destroys the flagged entity itself.
    /// </summary>
    public bool isSelected {
        get { return selectedEntity != null; }
        set {
            var entity = selectedEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isSelected = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public CardEntity selectedSnapEntity { get { return GetGroup(CardMatcher.SelectedSnap).GetSingleEntity(); } }

    /// <summary>
    /// Same toggle rule as isSelected, applied to the SelectedSnap flag.
    /// </summary>
    public bool isSelectedSnap {
        get { return selectedSnapEntity != null; }
        set {
            var entity = selectedSnapEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isSelectedSnap = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public CardEntity useCandidateEntity { get { return GetGroup(CardMatcher.UseCandidate).GetSingleEntity(); } }

    /// <summary>
    /// Same toggle rule as isSelected, applied to the UseCandidate flag.
    /// </summary>
    public bool isUseCandidate {
        get { return useCandidateEntity != null; }
        set {
            var entity = useCandidateEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isUseCandidate = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }
}
