using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Feature.Hangar
{
    [Shell, Event(EventTarget.Self)]
    public sealed class EmptyShellsCountComponent : IComponent
    {
        public int count;
    }
}
