/*
 * Feature that registers the system choosing a screen from the game state.
 */
using Entitas;

public class CreateScreenFeature :
    Feature {
    public CreateScreenFeature(Contexts contexts, Services services) {
        Add(new CreateScreenSystem(contexts, services));
    }
}
