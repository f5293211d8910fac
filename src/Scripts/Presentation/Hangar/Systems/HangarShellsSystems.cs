    /// <summary>
    /// Groups the hangar shell systems into one Feature, which runs each phase of its children in
    /// the order they were added. InitScrollShellsSystem's entities therefore exist before the
    /// reactive Filter systems first execute. DestroyScrollShellsSystem is added last.
    /// </summary>
    public sealed class HangarShellsSystems : Feature
    {
        public HangarShellsSystems(Contexts contexts, Services services)
        {
            Add(new InitScrollShellsSystem(contexts, services));
            Add(new InitSlotShellsSystem(contexts, services));
            Add(new FilterScrollShellSystem(contexts, services));
            Add(new FilterRemovedScrollShellSystem(contexts, services));
            Add(new FilterScrollShellsByEmptyShellSystem(contexts, services));
            Add(new RemoveSelectedShellSystem(contexts, services));
            Add(new InitPopupShellCardsSystem(contexts, services));
            Add(new InitPopupShellSystem(contexts, services));
            Add(new CleanupShellCardsSystem(contexts, services));
            Add(new CleanupPopupShellCardsSystem(contexts, services));
            Add(new DestroyScrollShellsSystem(contexts, services));
        }
    }
