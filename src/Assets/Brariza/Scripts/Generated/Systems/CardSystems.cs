/*
 * Groups the card-context systems, run in the order added: card creation, type emission, random
 * start type, cooldown countdown, and card destruction at teardown.
 */
using Entitas;

public sealed class CardSystems : Feature {

    public CardSystems(Contexts contexts, Services services) {
        Add(new CreateGameCardSystem(contexts, services));
        Add(new SetTypeEmitterSystem(contexts));

        Add(new RandomCarStartTypeSystem(contexts));

        Add(new ReduceCooldownTimeSystem(contexts, services));

        Add(new DestroyCardSystem(contexts, services));
    }
}
