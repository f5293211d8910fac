/*
 * Declares the Analytics, Boss, Bot and Camera contexts for Entitas code generation; each
 * attribute hands its context name to ContextAttribute.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

public sealed class AnalyticsAttribute : ContextAttribute
{
    public AnalyticsAttribute() : base("Analytics")
    {
    }
}

public sealed class BossAttribute : ContextAttribute
{
    public BossAttribute() : base("Boss")
    {
    }
}

public sealed class BotAttribute : ContextAttribute
{
    public BotAttribute() : base("Bot")
    {
    }
}

public sealed class CameraAttribute : ContextAttribute
{
    public CameraAttribute() : base("Camera")
    {
    }
}
