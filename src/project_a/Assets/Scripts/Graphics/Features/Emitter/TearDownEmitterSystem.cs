/*
 * On teardown, flags every emitter-context entity that has the Emitter component as destroyed.
 */
using Entitas;

public class TearDownEmitterSystem : ITearDownSystem
{
    private readonly IGroup<EmitterEntity> emitters;

    public TearDownEmitterSystem(Contexts contexts, Services services)
    {
        emitters = contexts.emitter.GetGroup(EmitterMatcher.Emitter);
    }

    public void TearDown()
    {
        foreach (var emitterEntity in emitters)
        {
            emitterEntity.isDestroyed = true;
        }
    }
}
