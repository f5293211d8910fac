/*
 * Adds typed accessors for the BossLevel component to Boss entities; each one resolves the
 * component slot through BossComponentsLookup.BossLevel, index 0.
 */
using Entitas;
public sealed class BossEntity : Entity, IBossLevelEntity {

    public BossLevelComponent bossLevel { get { return (BossLevelComponent)GetComponent(BossComponentsLookup.BossLevel); } }
    public bool hasBossLevel { get { return HasComponent(BossComponentsLookup.BossLevel); } }

    public void AddBossLevel(int newValue) {
        var index = BossComponentsLookup.BossLevel;
        // CreateComponent may hand back a reused instance, so its value is always set before the
        // component is attached.
        var component = (BossLevelComponent)CreateComponent(index, typeof(BossLevelComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceBossLevel(int newValue) {
        var index = BossComponentsLookup.BossLevel;
        var component = (BossLevelComponent)CreateComponent(index, typeof(BossLevelComponent));
        component.value = newValue;
        // Unlike AddBossLevel, this also works when the entity has no BossLevel yet.
        ReplaceComponent(index, component);
    }

    public void RemoveBossLevel() {
        RemoveComponent(BossComponentsLookup.BossLevel);
    }
}
