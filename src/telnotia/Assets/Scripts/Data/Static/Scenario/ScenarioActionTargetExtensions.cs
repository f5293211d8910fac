// The race car that a scenario action is aimed at: the player's car, or any bot's.
public static class ScenarioActionTargetExtensions {
    public static CarEntity GetCar(this ScenarioActionTarget target, Contexts contexts) {
        foreach (var car in contexts.car.GetGroup(CarMatcher.AllOf(CarMatcher.Car).NoneOf(CarMatcher.Destroyed))) {
            if (car.isPlayer == (target == ScenarioActionTarget.Player)) {
                return car;
            }
        }
        return null;
    }
}
