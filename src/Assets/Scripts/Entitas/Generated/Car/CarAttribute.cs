    /// <summary>
    /// Marks component classes with [Car] so Entitas code generation assigns them to the Car
    /// context.
    /// </summary>
    public sealed class CarAttribute : Entitas.CodeGeneration.Attributes.ContextAttribute {

        public CarAttribute()    : base("Car") {}
    }
