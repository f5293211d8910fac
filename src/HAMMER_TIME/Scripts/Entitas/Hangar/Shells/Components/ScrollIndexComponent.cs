using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Feature.Hangar
{
    [Shell]
    public sealed class ScrollIndexComponent : IComponent
    {
        public int value;
    }
}
