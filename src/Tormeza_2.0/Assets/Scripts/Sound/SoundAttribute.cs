/// <summary>
/// Marks components as belonging to the context named "Sound".
/// </summary>
public sealed class SoundAttribute : Entitas.CodeGeneration.Attributes.ContextAttribute {
    public SoundAttribute() : base("Sound") {}
}
