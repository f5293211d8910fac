
    /// <summary>
    /// Gives a card entity typed access to each component it can carry. Every component type has a
    /// fixed slot index in CardComponentsLookup, and the members here read, test, add, replace or
    /// remove the component in that slot through the Entitas base entity. Data components are built
    /// with CreateComponent, which hands back a pooled instance when that slot's pool has one;
    /// their fields are set first, then they are attached with AddComponent or ReplaceComponent.
    /// Flag components are bool properties that attach a pooled or shared static instance. Listener
    /// components wrap a list that the single-listener Add and Remove methods change and then write
    /// back with Replace, so the entity raises its change events. Every write goes through the base
    /// entity: Add fails on a slot that is already filled, Remove and the getters fail on an empty
    /// slot, and Replace fills an empty slot or swaps out the current component.
    /// </summary>
    public sealed class CardEntity : Entitas.Entity, IActivatableEntity, IDestroyableEntity, IParentableEntity, IPositionableEntity, IViewableEntity, IActiveEntity, IActiveInScrollEntity, IAssetEntity, IAssetLoadedEntity, IBossLevelEntity, ICardEntity, ICardHandlerEntity, IDestroyedEntity, IHandlerEntity, ILevelEntity, INewEntity, IParentEntity, IPlayerHasEntity, IPointTargetEntity, IPoolViewEntity, IPositionEntity, IQuantityEntity, IReplacedEntity, ISelectedEntity, ISelectedSnapEntity, IShellHandlerEntity, IShopCardHandlerEntity, ISlotHandlerEntity, IUiHandlerEntity, IViewEntity
    {
        /// <summary>
        /// Shared by all card entities. The setter falls back to it when the Active pool is empty
        /// and never writes a field on it, so the flag's meaning rests on whether the slot is
        /// filled, not on which instance fills it.
        /// </summary>
        static readonly ActiveComponent activeComponent = new ActiveComponent();
        
        /// <summary>
        /// True exactly when the Active slot holds a component. Setting it attaches or detaches
        /// that component, so observers of the slot see an added or removed event, not a value
        /// change.
        /// </summary>
        public bool isActive {
            get { return HasComponent(CardComponentsLookup.Active); }
            set {
                // Skips all work when the requested state already holds. Without this check,
                // setting true twice would call AddComponent on a filled slot and throw, and
                // setting false twice would call RemoveComponent on an empty slot and throw.
                if (value != isActive) {
                    var index = CardComponentsLookup.Active;
                    if (value) {
                        // Takes a pooled instance first and falls back to the shared static one.
                        // Instances go back into this pool when the flag is removed, and that can
                        // include the shared instance itself.
                        var componentPool = GetComponentPool(index);
                        var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : activeComponent;

                        // Attaching raises the entity's component-added notification for the
                        // Active index.
                        AddComponent(index, component);
                    } else {
                        // Detaching pushes the removed instance back into the Active pool, where
                        // the next set to true will find it.
                        RemoveComponent(index);
                    }
                }
            }
        }

        /// <summary>
        /// Casts whatever sits in the ActiveInScroll slot. Reading it while hasActiveInScroll is
        /// false throws in the base entity instead of returning null, so test hasActiveInScroll
        /// first.
        /// </summary>
        public ActiveInScrollComponent activeInScroll { get { return (ActiveInScrollComponent)GetComponent(CardComponentsLookup.ActiveInScroll); } }
        public bool hasActiveInScroll { get { return HasComponent(CardComponentsLookup.ActiveInScroll); } }

        /// <summary>
        /// Attaches a component carrying the given index. CreateComponent may return a pooled
        /// instance that still holds an old index, which is why the field is written before
        /// AddComponent. Throws if the slot is already filled; to move an existing entry, for
        /// example from 2 to 5, use ReplaceActiveInScroll.
        /// </summary>
        public void AddActiveInScroll(int newIndex) {
            var index = CardComponentsLookup.ActiveInScroll;
            var component = (ActiveInScrollComponent)CreateComponent(index, typeof(ActiveInScrollComponent));
            component.index = newIndex;
            AddComponent(index, component);
        }

        /// <summary>
        /// Writes the index into a fresh or pooled instance and swaps it in. If the slot was empty
        /// this acts as an add. Otherwise the old instance returns to the pool and the replaced
        /// notification carries both old and new components, so an observer can compare index 2
        /// with 5.
        /// </summary>
        public void ReplaceActiveInScroll(int newIndex) {
            var index = CardComponentsLookup.ActiveInScroll;
            var component = (ActiveInScrollComponent)CreateComponent(index, typeof(ActiveInScrollComponent));
            component.index = newIndex;
            ReplaceComponent(index, component);
        }

        /// <summary>
        /// Detaches the component and returns it to the pool. Throws if the slot is empty, so check
        /// hasActiveInScroll when the removal may already have happened.
        /// </summary>
        public void RemoveActiveInScroll() {
            RemoveComponent(CardComponentsLookup.ActiveInScroll);
        }

        /// <summary>
        /// Returns the component holding the IAnyCardFeatureListener subscribers. The component
        /// only holds a reference to the list, and that list is what the single-listener methods
        /// below change in place.
        /// </summary>
        public AnyCardFeatureListenerComponent anyCardFeatureListener { get { return (AnyCardFeatureListenerComponent)GetComponent(CardComponentsLookup.AnyCardFeatureListener); } }
        public bool hasAnyCardFeatureListener { get { return HasComponent(CardComponentsLookup.AnyCardFeatureListener); } }

        /// <summary>
        /// Attaches a component that refers to exactly the list passed in, with no copy, so the
        /// caller and the component share one list. Throws if a list component is already attached.
        /// </summary>
        public void AddAnyCardFeatureListener(System.Collections.Generic.List<IAnyCardFeatureListener> newValue) {
            var index = CardComponentsLookup.AnyCardFeatureListener;
            var component = (AnyCardFeatureListenerComponent)CreateComponent(index, typeof(AnyCardFeatureListenerComponent));
            component.value = newValue;
            AddComponent(index, component);
        }

        /// <summary>
        /// Stores the given list in a new or pooled component and swaps it into the slot, or adds
        /// it if the slot is empty. The single-listener methods call this after changing the list,
        /// so a replaced notification fires even though the stored list object is the same one.
        /// </summary>
        public void ReplaceAnyCardFeatureListener(System.Collections.Generic.List<IAnyCardFeatureListener> newValue) {
            var index = CardComponentsLookup.AnyCardFeatureListener;
            var component = (AnyCardFeatureListenerComponent)CreateComponent(index, typeof(AnyCardFeatureListenerComponent));
            component.value = newValue;
            ReplaceComponent(index, component);
        }

        /// <summary>
        /// Drops the whole subscriber list at once by detaching its component. Throws if no list is
        /// attached.
        /// </summary>
        public void RemoveAnyCardFeatureListener() {
            RemoveComponent(CardComponentsLookup.AnyCardFeatureListener);
        }

        /// <summary>
        /// Appends one subscriber and creates the list on first use. Example: with nothing
        /// attached, adding A builds [A] and Replace attaches it. Adding B then appends to that
        /// same list, giving [A, B].
        /// </summary>
        public void AddAnyCardFeatureListener(IAnyCardFeatureListener value) {
            // Reuses the attached list object and does not copy it, so the outgoing component and
            // the one built by Replace refer to the same list.
            var listeners = hasAnyCardFeatureListener
                ? anyCardFeatureListener.value
                : new System.Collections.Generic.List<IAnyCardFeatureListener>();
            // List.Add does not check for duplicates. Adding A twice gives [A, A], and A stays
            // subscribed until it has been removed twice.
            listeners.Add(value);
            // Replace is used instead of Add so one call covers both the empty-slot and
            // filled-slot cases without throwing.
            ReplaceAnyCardFeatureListener(listeners);
        }

        /// <summary>
        /// Removes one subscriber and, by default, detaches the component once the list is empty.
        /// Example: from [A, B], removing A leaves [B] and replaces the component; removing B
        /// leaves [] and removes it. Passing false keeps an empty list attached.
        /// </summary>
        public void RemoveAnyCardFeatureListener(IAnyCardFeatureListener value, bool removeComponentWhenEmpty = true) {
            // Reads the attached list directly, so calling this with no listener component throws
            // before anything changes.
            var listeners = anyCardFeatureListener.value;
            // Removes only the first matching entry. If the value is not in the list nothing is
            // removed, but the method still goes on to replace or remove the component.
            listeners.Remove(value);
            // An empty list left attached by an earlier call with false is detached here by the
            // next call that passes true, even if that call removed nothing.
            if (removeComponentWhenEmpty && listeners.Count == 0) {
                RemoveAnyCardFeatureListener();
            } else {
                // Writes the same list back so observers get a replaced notification. With
                // removeComponentWhenEmpty false, this can store an empty list.
                ReplaceAnyCardFeatureListener(listeners);
            }
        }

        /// <summary>
        /// Returns the component holding the IAnyCardFeatureRemovedListener subscribers. It throws
        /// when the slot is empty, like every getter here.
        /// </summary>
        public AnyCardFeatureRemovedListenerComponent anyCardFeatureRemovedListener { get { return (AnyCardFeatureRemovedListenerComponent)GetComponent(CardComponentsLookup.AnyCardFeatureRemovedListener); } }
        public bool hasAnyCardFeatureRemovedListener { get { return HasComponent(CardComponentsLookup.AnyCardFeatureRemovedListener); } }

        /// <summary>
        /// Attaches the given list by reference. It fails if the removed-listener slot is already
        /// filled, so code that may run twice should go through the single-listener overload
        /// instead.
        /// </summary>
        public void AddAnyCardFeatureRemovedListener(System.Collections.Generic.List<IAnyCardFeatureRemovedListener> newValue) {
            var index = CardComponentsLookup.AnyCardFeatureRemovedListener;
            var component = (AnyCardFeatureRemovedListenerComponent)CreateComponent(index, typeof(AnyCardFeatureRemovedListenerComponent));
            component.value = newValue;
            AddComponent(index, component);
        }

        /// <summary>
        /// Swaps in a component pointing at the given list, or adds one if none is attached. The
        /// outgoing component returns to the pool.
        /// </summary>
        public void ReplaceAnyCardFeatureRemovedListener(System.Collections.Generic.List<IAnyCardFeatureRemovedListener> newValue) {
            var index = CardComponentsLookup.AnyCardFeatureRemovedListener;
            var component = (AnyCardFeatureRemovedListenerComponent)CreateComponent(index, typeof(AnyCardFeatureRemovedListenerComponent));
            component.value = newValue;
            ReplaceComponent(index, component);
        }

        /// <summary>
        /// Detaches the removed-listener component together with its whole list. Throws if it is
        /// not attached.
        /// </summary>
        public void RemoveAnyCardFeatureRemovedListener() {
            RemoveComponent(CardComponentsLookup.AnyCardFeatureRemovedListener);
        }

        /// <summary>
        /// Builds the list on first use and appends otherwise. Example: [] plus C gives [C], and
        /// Replace attaches it. A second C gives [C, C], because duplicates are not filtered.
        /// </summary>
        public void AddAnyCardFeatureRemovedListener(IAnyCardFeatureRemovedListener value) {
            var listeners = hasAnyCardFeatureRemovedListener
                ? anyCardFeatureRemovedListener.value
                : new System.Collections.Generic.List<IAnyCardFeatureRemovedListener>();
            listeners.Add(value);
            ReplaceAnyCardFeatureRemovedListener(listeners);
        }

        /// <summary>
        /// Takes out the first occurrence of the value. From [C, C] one call leaves [C] and a
        /// second leaves [], which then detaches the component unless the flag is false. With no
        /// component attached, the read of the list throws first.
        /// </summary>
        public void RemoveAnyCardFeatureRemovedListener(IAnyCardFeatureRemovedListener value, bool removeComponentWhenEmpty = true) {
            var listeners = anyCardFeatureRemovedListener.value;
            listeners.Remove(value);
            if (removeComponentWhenEmpty && listeners.Count == 0) {
                RemoveAnyCardFeatureRemovedListener();
            } else {
                ReplaceAnyCardFeatureRemovedListener(listeners);
            }
        }

        /// <summary>
        /// Returns the component holding the IAnyRewardCardResultListener subscribers. Check
        /// hasAnyRewardCardResultListener before reading it.
        /// </summary>
        public AnyRewardCardResultListenerComponent anyRewardCardResultListener { get { return (AnyRewardCardResultListenerComponent)GetComponent(CardComponentsLookup.AnyRewardCardResultListener); } }
        public bool hasAnyRewardCardResultListener { get { return HasComponent(CardComponentsLookup.AnyRewardCardResultListener); } }

        /// <summary>
        /// Stores the caller's list in the component without copying it. Later changes to that list
        /// through either reference are seen by both.
        /// </summary>
        public void AddAnyRewardCardResultListener(System.Collections.Generic.List<IAnyRewardCardResultListener> newValue) {
            var index = CardComponentsLookup.AnyRewardCardResultListener;
            var component = (AnyRewardCardResultListenerComponent)CreateComponent(index, typeof(AnyRewardCardResultListenerComponent));
            component.value = newValue;
            AddComponent(index, component);
        }

        /// <summary>
        /// Replaces or adds the listener component with one pointing at the given list. This raises
        /// a replaced notification when the slot was filled and an added one when it was empty.
        /// </summary>
        public void ReplaceAnyRewardCardResultListener(System.Collections.Generic.List<IAnyRewardCardResultListener> newValue) {
            var index = CardComponentsLookup.AnyRewardCardResultListener;
            var component = (AnyRewardCardResultListenerComponent)CreateComponent(index, typeof(AnyRewardCardResultListenerComponent));
            component.value = newValue;
            ReplaceComponent(index, component);
        }

        /// <summary>
        /// Removes the listener component and all subscribers with it. Throws on an empty slot.
        /// </summary>
        public void RemoveAnyRewardCardResultListener() {
            RemoveComponent(CardComponentsLookup.AnyRewardCardResultListener);
        }

        /// <summary>
        /// Appends a subscriber to the existing list or to a new one, then writes it back through
        /// Replace. Example: [R1] plus R2 gives [R1, R2], kept in insertion order.
        /// </summary>
        public void AddAnyRewardCardResultListener(IAnyRewardCardResultListener value) {
            var listeners = hasAnyRewardCardResultListener
                ? anyRewardCardResultListener.value
                : new System.Collections.Generic.List<IAnyRewardCardResultListener>();
            listeners.Add(value);
            ReplaceAnyRewardCardResultListener(listeners);
        }

        /// <summary>
        /// Removes a subscriber. When the list becomes empty and the flag is left at its default of
        /// true, the component is removed outright instead of being stored empty.
        /// </summary>
        public void RemoveAnyRewardCardResultListener(IAnyRewardCardResultListener value, bool removeComponentWhenEmpty = true) {
            var listeners = anyRewardCardResultListener.value;
            listeners.Remove(value);
            if (removeComponentWhenEmpty && listeners.Count == 0) {
                RemoveAnyRewardCardResultListener();
            } else {
                ReplaceAnyRewardCardResultListener(listeners);
            }
        }

        /// <summary>
        /// Returns the component holding the IAnyUnavailableListener subscribers. Reading it
        /// without a component attached throws.
        /// </summary>
        public AnyUnavailableListenerComponent anyUnavailableListener { get { return (AnyUnavailableListenerComponent)GetComponent(CardComponentsLookup.AnyUnavailableListener); } }
        public bool hasAnyUnavailableListener { get { return HasComponent(CardComponentsLookup.AnyUnavailableListener); } }

        /// <summary>
        /// Attaches the list as given and shares it with the caller. AddComponent throws if the
        /// slot is already taken.
        /// </summary>
        public void AddAnyUnavailableListener(System.Collections.Generic.List<IAnyUnavailableListener> newValue) {
            var index = CardComponentsLookup.AnyUnavailableListener;
            var component = (AnyUnavailableListenerComponent)CreateComponent(index, typeof(AnyUnavailableListenerComponent));
            component.value = newValue;
            AddComponent(index, component);
        }

        /// <summary>
        /// Swaps in a new or pooled component that points at the list. If nothing was attached,
        /// this acts as an add.
        /// </summary>
        public void ReplaceAnyUnavailableListener(System.Collections.Generic.List<IAnyUnavailableListener> newValue) {
            var index = CardComponentsLookup.AnyUnavailableListener;
            var component = (AnyUnavailableListenerComponent)CreateComponent(index, typeof(AnyUnavailableListenerComponent));
            component.value = newValue;
            ReplaceComponent(index, component);
        }

        /// <summary>
        /// Detaches the listener component. Its instance goes back to the pool for reuse.
        /// </summary>
        public void RemoveAnyUnavailableListener() {
            RemoveComponent(CardComponentsLookup.AnyUnavailableListener);
        }

        /// <summary>
        /// Appends one subscriber. Example: with no component, U1 produces [U1]; a later U2
        /// produces [U1, U2] in the same list object.
        /// </summary>
        public void AddAnyUnavailableListener(IAnyUnavailableListener value) {
            var listeners = hasAnyUnavailableListener
                ? anyUnavailableListener.value
                : new System.Collections.Generic.List<IAnyUnavailableListener>();
            listeners.Add(value);
            ReplaceAnyUnavailableListener(listeners);
        }

        /// <summary>
        /// Removes the first match of the value. Example: [U1, U2] minus U2 gives [U1] and a
        /// replace; then minus U1 gives [] and a removal, or an empty stored list when false is
        /// passed.
        /// </summary>
        public void RemoveAnyUnavailableListener(IAnyUnavailableListener value, bool removeComponentWhenEmpty = true) {
            var listeners = anyUnavailableListener.value;
            listeners.Remove(value);
            if (removeComponentWhenEmpty && listeners.Count == 0) {
                RemoveAnyUnavailableListener();
            } else {
                ReplaceAnyUnavailableListener(listeners);
            }
        }

        /// <summary>
        /// Returns the component holding the IAnyUnavailableRemovedListener subscribers. It throws
        /// when none is attached.
        /// </summary>
        public AnyUnavailableRemovedListenerComponent anyUnavailableRemovedListener { get { return (AnyUnavailableRemovedListenerComponent)GetComponent(CardComponentsLookup.AnyUnavailableRemovedListener); } }
        public bool hasAnyUnavailableRemovedListener { get { return HasComponent(CardComponentsLookup.AnyUnavailableRemovedListener); } }

        /// <summary>
        /// Attaches the list by reference. Throws if a component is already present; the
        /// single-listener overload avoids that by using Replace.
        /// </summary>
        public void AddAnyUnavailableRemovedListener(System.Collections.Generic.List<IAnyUnavailableRemovedListener> newValue) {
            var index = CardComponentsLookup.AnyUnavailableRemovedListener;
            var component = (AnyUnavailableRemovedListenerComponent)CreateComponent(index, typeof(AnyUnavailableRemovedListenerComponent));
            component.value = newValue;
            AddComponent(index, component);
        }

        /// <summary>
        /// Puts a component with the given list into the slot, swapping out any current one and
        /// returning it to the pool.
        /// </summary>
        public void ReplaceAnyUnavailableRemovedListener(System.Collections.Generic.List<IAnyUnavailableRemovedListener> newValue) {
            var index = CardComponentsLookup.AnyUnavailableRemovedListener;
            var component = (AnyUnavailableRemovedListenerComponent)CreateComponent(index, typeof(AnyUnavailableRemovedListenerComponent));
            component.value = newValue;
            ReplaceComponent(index, component);
        }

        /// <summary>
        /// Detaches the component along with every subscriber in its list. Throws if absent.
        /// </summary>
        public void RemoveAnyUnavailableRemovedListener() {
            RemoveComponent(CardComponentsLookup.AnyUnavailableRemovedListener);
        }

        /// <summary>
        /// Grows the list by one subscriber, making the list if needed, and writes it back so
        /// observers see the change.
        /// </summary>
        public void AddAnyUnavailableRemovedListener(IAnyUnavailableRemovedListener value) {
            var listeners = hasAnyUnavailableRemovedListener
                ? anyUnavailableRemovedListener.value
                : new System.Collections.Generic.List<IAnyUnavailableRemovedListener>();
            listeners.Add(value);
            ReplaceAnyUnavailableRemovedListener(listeners);
        }

        /// <summary>
        /// Shrinks the list by the first match. The component is dropped when the list becomes
        /// empty and the flag is true. A value that is not present still leads to a replace of the
        /// unchanged list.
        /// </summary>
        public void RemoveAnyUnavailableRemovedListener(IAnyUnavailableRemovedListener value, bool removeComponentWhenEmpty = true) {
            var listeners = anyUnavailableRemovedListener.value;
            listeners.Remove(value);
            if (removeComponentWhenEmpty && listeners.Count == 0) {
                RemoveAnyUnavailableRemovedListener();
            } else {
                ReplaceAnyUnavailableRemovedListener(listeners);
            }
        }

        /// <summary>
        /// Returns the component holding the IAnyUseCandidateListener subscribers. Test
        /// hasAnyUseCandidateListener before reading it.
        /// </summary>
        public AnyUseCandidateListenerComponent anyUseCandidateListener { get { return (AnyUseCandidateListenerComponent)GetComponent(CardComponentsLookup.AnyUseCandidateListener); } }
        public bool hasAnyUseCandidateListener { get { return HasComponent(CardComponentsLookup.AnyUseCandidateListener); } }

        /// <summary>
        /// Attaches the given list without copying it. Fails if the slot already holds one.
        /// </summary>
        public void AddAnyUseCandidateListener(System.Collections.Generic.List<IAnyUseCandidateListener> newValue) {
            var index = CardComponentsLookup.AnyUseCandidateListener;
            var component = (AnyUseCandidateListenerComponent)CreateComponent(index, typeof(AnyUseCandidateListenerComponent));
            component.value = newValue;
            AddComponent(index, component);
        }

        /// <summary>
        /// Swaps the listener component for one pointing at the given list, or adds it when absent.
        /// </summary>
        public void ReplaceAnyUseCandidateListener(System.Collections.Generic.List<IAnyUseCandidateListener> newValue) {
            var index = CardComponentsLookup.AnyUseCandidateListener;
            var component = (AnyUseCandidateListenerComponent)CreateComponent(index, typeof(AnyUseCandidateListenerComponent));
            component.value = newValue;
            ReplaceComponent(index, component);
        }

        /// <summary>
        /// Removes the listener component. It throws on an empty slot, as every Remove here does.
        /// </summary>
        public void RemoveAnyUseCandidateListener() {
            RemoveComponent(CardComponentsLookup.AnyUseCandidateListener);
        }

        /// <summary>
        /// Appends one subscriber and replaces the component. Example: [] plus L gives [L], then
        /// plus M gives [L, M].
        /// </summary>
        public void AddAnyUseCandidateListener(IAnyUseCandidateListener value) {
            var listeners = hasAnyUseCandidateListener
                ? anyUseCandidateListener.value
                : new System.Collections.Generic.List<IAnyUseCandidateListener>();
            listeners.Add(value);
            ReplaceAnyUseCandidateListener(listeners);
        }

        /// <summary>
        /// Removes the first occurrence of the value and either drops the emptied component or
        /// writes the list back. Throws first if no component is attached.
        /// </summary>
        public void RemoveAnyUseCandidateListener(IAnyUseCandidateListener value, bool removeComponentWhenEmpty = true) {
            var listeners = anyUseCandidateListener.value;
            listeners.Remove(value);
            if (removeComponentWhenEmpty && listeners.Count == 0) {
                RemoveAnyUseCandidateListener();
            } else {
                ReplaceAnyUseCandidateListener(listeners);
            }
        }

        /// <summary>
        /// Returns the component holding the IAnyUseCandidateRemovedListener subscribers. It throws
        /// when the slot is empty.
        /// </summary>
        public AnyUseCandidateRemovedListenerComponent anyUseCandidateRemovedListener { get { return (AnyUseCandidateRemovedListenerComponent)GetComponent(CardComponentsLookup.AnyUseCandidateRemovedListener); } }
        public bool hasAnyUseCandidateRemovedListener { get { return HasComponent(CardComponentsLookup.AnyUseCandidateRemovedListener); } }

        /// <summary>
        /// Attaches the caller's list by reference. Throws if the slot is already filled.
        /// </summary>
        public void AddAnyUseCandidateRemovedListener(System.Collections.Generic.List<IAnyUseCandidateRemovedListener> newValue) {
            var index = CardComponentsLookup.AnyUseCandidateRemovedListener;
            var component = (AnyUseCandidateRemovedListenerComponent)CreateComponent(index, typeof(AnyUseCandidateRemovedListenerComponent));
            component.value = newValue;
            AddComponent(index, component);
        }

        /// <summary>
        /// Places a new or pooled component pointing at the list, replacing the current one or
        /// adding when none exists.
        /// </summary>
        public void ReplaceAnyUseCandidateRemovedListener(System.Collections.Generic.List<IAnyUseCandidateRemovedListener> newValue) {
            var index = CardComponentsLookup.AnyUseCandidateRemovedListener;
            var component = (AnyUseCandidateRemovedListenerComponent)CreateComponent(index, typeof(AnyUseCandidateRemovedListenerComponent));
            component.value = newValue;
            ReplaceComponent(index, component);
        }

        /// <summary>
        /// Detaches the removed-listener component and with it the whole list.
        /// </summary>
        public void RemoveAnyUseCandidateRemovedListener() {
            RemoveComponent(CardComponentsLookup.AnyUseCandidateRemovedListener);
        }

        /// <summary>
        /// Adds a subscriber to the current list or to a fresh one, then Replace notifies observers
        /// even when the list object is unchanged.
        /// </summary>
        public void AddAnyUseCandidateRemovedListener(IAnyUseCandidateRemovedListener value) {
            var listeners = hasAnyUseCandidateRemovedListener
                ? anyUseCandidateRemovedListener.value
                : new System.Collections.Generic.List<IAnyUseCandidateRemovedListener>();
            listeners.Add(value);
            ReplaceAnyUseCandidateRemovedListener(listeners);
        }

        /// <summary>
        /// Removes one entry. Example: [X] minus X leaves [], so by default the component is
        /// removed; passing false keeps an empty list attached.
        /// </summary>
        public void RemoveAnyUseCandidateRemovedListener(IAnyUseCandidateRemovedListener value, bool removeComponentWhenEmpty = true) {
            var listeners = anyUseCandidateRemovedListener.value;
            listeners.Remove(value);
            if (removeComponentWhenEmpty && listeners.Count == 0) {
                RemoveAnyUseCandidateRemovedListener();
            } else {
                ReplaceAnyUseCandidateRemovedListener(listeners);
            }
        }

        /// <summary>
        /// Returns the Asset component. Reading it while hasAsset is false throws in the base
        /// entity.
        /// </summary>
        public AssetComponent asset { get { return (AssetComponent)GetComponent(CardComponentsLookup.Asset); } }
        public bool hasAsset { get { return HasComponent(CardComponentsLookup.Asset); } }

        /// <summary>
        /// Attaches an Asset component with the given name. The name is stored as given, with no
        /// check for null or empty. Throws if an Asset component is already attached.
        /// </summary>
        public void AddAsset(string newName) {
            var index = CardComponentsLookup.Asset;
            var component = (AssetComponent)CreateComponent(index, typeof(AssetComponent));
            component.name = newName;
            AddComponent(index, component);
        }

        /// <summary>
        /// Writes the name into a fresh or pooled component and swaps it in, or adds it if none was
        /// attached. Observers receive both the old and the new component.
        /// </summary>
        public void ReplaceAsset(string newName) {
            var index = CardComponentsLookup.Asset;
            var component = (AssetComponent)CreateComponent(index, typeof(AssetComponent));
            component.name = newName;
            ReplaceComponent(index, component);
        }

        /// <summary>
        /// Detaches the Asset component and returns it to the pool. Throws when absent.
        /// </summary>
        public void RemoveAsset() {
            RemoveComponent(CardComponentsLookup.Asset);
        }

        /// <summary>
        /// Shared fallback instance for the AssetLoaded flag, used only when that slot's pool is
        /// empty.
        /// </summary>
        static readonly AssetLoadedComponent assetLoadedComponent = new AssetLoadedComponent();

        /// <summary>
        /// True while the AssetLoaded slot is filled. Like isActive, the setter does nothing when
        /// the state already matches, which keeps Add and Remove from throwing on repeated sets.
        /// </summary>
        public bool isAssetLoaded {
            get { return HasComponent(CardComponentsLookup.AssetLoaded); }
            set {
                if (value != isAssetLoaded) {
                    var index = CardComponentsLookup.AssetLoaded;
                    if (value) {
                        var componentPool = GetComponentPool(index);
                        var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : assetLoadedComponent;

                        AddComponent(index, component);
                    } else {
                        RemoveComponent(index);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the BossLevel component. It throws when none is attached.
        /// </summary>
        public BossLevelComponent bossLevel { get { return (BossLevelComponent)GetComponent(CardComponentsLookup.BossLevel); } }
        public bool hasBossLevel { get { return HasComponent(CardComponentsLookup.BossLevel); } }

        /// <summary>
        /// Attaches a BossLevel with the given integer. No range is checked, so zero or negative
        /// values are stored as given. Fails on a filled slot.
        /// </summary>
        public void AddBossLevel(int newValue) {
            var index = CardComponentsLookup.BossLevel;
            var component = (BossLevelComponent)CreateComponent(index, typeof(BossLevelComponent));
            component.value = newValue;
            AddComponent(index, component);
        }

        /// <summary>
        /// Replaces the BossLevel value, for example 3 with 4, or adds one when absent. The
        /// outgoing instance returns to the pool.
        /// </summary>
        public void ReplaceBossLevel(int newValue) {
            var index = CardComponentsLookup.BossLevel;
            var component = (BossLevelComponent)CreateComponent(index, typeof(BossLevelComponent));
            component.value = newValue;
            ReplaceComponent(index, component);
        }

        /// <summary>
        /// Detaches BossLevel. Throws if it is not present.
        /// </summary>
        public void RemoveBossLevel() {
            RemoveComponent(CardComponentsLookup.BossLevel);
        }

        /// <summary>
        /// Returns the component holding the ICardActiveInScrollListener subscribers. Reading it
        /// without one attached throws.
        /// </summary>
        public CardActiveInScrollListenerComponent cardActiveInScrollListener { get { return (CardActiveInScrollListenerComponent)GetComponent(CardComponentsLookup.CardActiveInScrollListener); } }
        public bool hasCardActiveInScrollListener { get { return HasComponent(CardComponentsLookup.CardActiveInScrollListener); } }

        /// <summary>
        /// Attaches the given subscriber list by reference. Throws if one is already attached.
        /// </summary>
        public void AddCardActiveInScrollListener(System.Collections.Generic.List<ICardActiveInScrollListener> newValue) {
            var index = CardComponentsLookup.CardActiveInScrollListener;
            var component = (CardActiveInScrollListenerComponent)CreateComponent(index, typeof(CardActiveInScrollListenerComponent));
            component.value = newValue;
            AddComponent(index, component);
        }

        /// <summary>
        /// Swaps in a component pointing at the given list, adding it when the slot is empty.
        /// </summary>
        public void ReplaceCardActiveInScrollListener(System.Collections.Generic.List<ICardActiveInScrollListener> newValue) {
            var index = CardComponentsLookup.CardActiveInScrollListener;
            var component = (CardActiveInScrollListenerComponent)CreateComponent(index, typeof(CardActiveInScrollListenerComponent));
            component.value = newValue;
            ReplaceComponent(index, component);
        }

        /// <summary>
        /// Detaches the subscriber component and all its listeners. Throws on an empty slot.
        /// </summary>
        public void RemoveCardActiveInScrollListener() {
            RemoveComponent(CardComponentsLookup.CardActiveInScrollListener);
        }

        /// <summary>
        /// Appends a subscriber, creating the list when no component exists. Example: [S1] plus S2
        /// gives [S1, S2], held in the same list object.
        /// </summary>
        public void AddCardActiveInScrollListener(ICardActiveInScrollListener value) {
            var listeners = hasCardActiveInScrollListener
                ? cardActiveInScrollListener.value
                : new System.Collections.Generic.List<ICardActiveInScrollListener>();
            listeners.Add(value);
            ReplaceCardActiveInScrollListener(listeners);
        }

        /// <summary>
        /// Removes the first match and drops the component once the list is empty, unless false is
        /// passed. Throws at once when no component is attached.
        /// </summary>
        public void RemoveCardActiveInScrollListener(ICardActiveInScrollListener value, bool removeComponentWhenEmpty = true) {
            var listeners = cardActiveInScrollListener.value;
            listeners.Remove(value);
            if (removeComponentWhenEmpty && listeners.Count == 0) {
                RemoveCardActiveInScrollListener();
            } else {
                ReplaceCardActiveInScrollListener(listeners);
            }
        }

        /// <summary>
        /// Returns the component holding the ICardActiveInScrollRemovedListener subscribers. Test
        /// the has-property first.
        /// </summary>
        public CardActiveInScrollRemovedListenerComponent cardActiveInScrollRemovedListener { get { return (CardActiveInScrollRemovedListenerComponent)GetComponent(CardComponentsLookup.CardActiveInScrollRemovedListener); } }
        public bool hasCardActiveInScrollRemovedListener { get { return HasComponent(CardComponentsLookup.CardActiveInScrollRemovedListener); } }

        /// <summary>
        /// Attaches the caller's list with no copy. Throws when the slot is already filled.
        /// </summary>
        public void AddCardActiveInScrollRemovedListener(System.Collections.Generic.List<ICardActiveInScrollRemovedListener> newValue) {
            var index = CardComponentsLookup.CardActiveInScrollRemovedListener;
            var component = (CardActiveInScrollRemovedListenerComponent)CreateComponent(index, typeof(CardActiveInScrollRemovedListenerComponent));
            component.value = newValue;
            AddComponent(index, component);
        }

        /// <summary>
        /// Puts a component with the given list in the slot, replacing or adding as needed.
        /// </summary>
        public void ReplaceCardActiveInScrollRemovedListener(System.Collections.Generic.List<ICardActiveInScrollRemovedListener> newValue) {
            var index = CardComponentsLookup.CardActiveInScrollRemovedListener;
            var component = (CardActiveInScrollRemovedListenerComponent)CreateComponent(index, typeof(CardActiveInScrollRemovedListenerComponent));
            component.value = newValue;
            ReplaceComponent(index, component);
        }

        /// <summary>
        /// Removes the component and its whole list.
        /// </summary>
        public void RemoveCardActiveInScrollRemovedListener() {
            RemoveComponent(CardComponentsLookup.CardActiveInScrollRemovedListener);
        }

        /// <summary>
        /// Adds one subscriber and writes the list back through Replace. A duplicate is appended
        /// again, not ignored.
        /// </summary>
        public void AddCardActiveInScrollRemovedListener(ICardActiveInScrollRemovedListener value) {
            var listeners = hasCardActiveInScrollRemovedListener
                ? cardActiveInScrollRemovedListener.value
                : new System.Collections.Generic.List<ICardActiveInScrollRemovedListener>();
            listeners.Add(value);
            ReplaceCardActiveInScrollRemovedListener(listeners);
        }

        /// <summary>
        /// Takes out one occurrence of the subscriber. An empty result removes the component under
        /// the default flag; otherwise the list is written back.
        /// </summary>
        public void RemoveCardActiveInScrollRemovedListener(ICardActiveInScrollRemovedListener value, bool removeComponentWhenEmpty = true) {
            var listeners = cardActiveInScrollRemovedListener.value;
            listeners.Remove(value);
            if (removeComponentWhenEmpty && listeners.Count == 0) {
                RemoveCardActiveInScrollRemovedListener();
            } else {
                ReplaceCardActiveInScrollRemovedListener(listeners);
            }
        }

        /// <summary>
        /// Returns the component holding the ICardActiveListener subscribers. It throws if none is
        /// attached.
        /// </summary>
        public CardActiveListenerComponent cardActiveListener { get { return (CardActiveListenerComponent)GetComponent(CardComponentsLookup.CardActiveListener); } }
        public bool hasCardActiveListener { get { return HasComponent(CardComponentsLookup.CardActiveListener); } }

        /// <summary>
        /// Attaches the given list by reference. Throws if a list is already attached.
        /// </summary>
        public void AddCardActiveListener(System.Collections.Generic.List<ICardActiveListener> newValue) {
            var index = CardComponentsLookup.CardActiveListener;
            var component = (CardActiveListenerComponent)CreateComponent(index, typeof(CardActiveListenerComponent));
            component.value = newValue;
            AddComponent(index, component);
        }

        /// <summary>
        /// Swaps in a component pointing at the given list, or adds it when the slot is empty. The
        /// old instance returns to the pool.
        /// </summary>
        public void ReplaceCardActiveListener(System.Collections.Generic.List<ICardActiveListener> newValue) {
            var index = CardComponentsLookup.CardActiveListener;
            var component = (CardActiveListenerComponent)CreateComponent(index, typeof(CardActiveListenerComponent));
            component.value = newValue;
            ReplaceComponent(index, component);
        }

        /// <summary>
        /// Detaches the ICardActiveListener component. Throws on an empty slot.
        /// </summary>
        public void RemoveCardActiveListener() {
            RemoveComponent(CardComponentsLookup.CardActiveListener);
        }

        /// <summary>
        /// Appends a subscriber. Example: with nothing attached, V creates [V] through Replace
        /// acting as an add.
        /// </summary>
        public void AddCardActiveListener(ICardActiveListener value) {
            var listeners = hasCardActiveListener
                ? cardActiveListener.value
                : new System.Collections.Generic.List<ICardActiveListener>();
            listeners.Add(value);
            ReplaceCardActiveListener(listeners);
        }

        /// <summary>
        /// Removes the first occurrence. Example: [V, W] minus V gives [W] and a replace; [W] minus
        /// W gives [] and a removal by default.
        /// </summary>
        public void RemoveCardActiveListener(ICardActiveListener value, bool removeComponentWhenEmpty = true) {
            var listeners = cardActiveListener.value;
            listeners.Remove(value);
            if (removeComponentWhenEmpty && listeners.Count == 0) {
                RemoveCardActiveListener();
            } else {
                ReplaceCardActiveListener(listeners);
            }
        }

        /// <summary>
        /// Returns the component holding the ICardActiveRemovedListener subscribers. Reading it
        /// while hasCardActiveRemovedListener is false throws.
        /// </summary>
        public CardActiveRemovedListenerComponent cardActiveRemovedListener { get { return (CardActiveRemovedListenerComponent)GetComponent(CardComponentsLookup.CardActiveRemovedListener); } }
        public bool hasCardActiveRemovedListener { get { return HasComponent(CardComponentsLookup.CardActiveRemovedListener); } }

        /// <summary>
        /// Attaches the list without copying it. Fails if the slot already holds one.
        /// </summary>
        public void AddCardActiveRemovedListener(System.Collections.Generic.List<ICardActiveRemovedListener> newValue) {
            var index = CardComponentsLookup.CardActiveRemovedListener;
            var component = (CardActiveRemovedListenerComponent)CreateComponent(index, typeof(CardActiveRemovedListenerComponent));
            component.value = newValue;
            AddComponent(index, component);
        }

        /// <summary>
        /// Replaces or adds the component pointing at the given list.
        /// </summary>
        public void ReplaceCardActiveRemovedListener(System.Collections.Generic.List<ICardActiveRemovedListener> newValue) {
            var index = CardComponentsLookup.CardActiveRemovedListener;
            var component = (CardActiveRemovedListenerComponent)CreateComponent(index, typeof(CardActiveRemovedListenerComponent));
            component.value = newValue;
            ReplaceComponent(index, component);
        }

        /// <summary>
        /// Detaches the component with its list. Throws if absent.
        /// </summary>
        public void RemoveCardActiveRemovedListener() {
            RemoveComponent(CardComponentsLookup.CardActiveRemovedListener);
        }

        /// <summary>
        /// Adds a subscriber to the existing or a new list and replaces the component to notify
        /// observers.
        /// </summary>
        public void AddCardActiveRemovedListener(ICardActiveRemovedListener value) {
            var listeners = hasCardActiveRemovedListener
                ? cardActiveRemovedListener.value
                : new System.Collections.Generic.List<ICardActiveRemovedListener>();
            listeners.Add(value);
            ReplaceCardActiveRemovedListener(listeners);
        }

        /// <summary>
        /// Removes one subscriber. When the list is left empty and the flag is true, the component
        /// is detached instead of being rewritten.
        /// </summary>
        public void RemoveCardActiveRemovedListener(ICardActiveRemovedListener value, bool removeComponentWhenEmpty = true) {
            var listeners = cardActiveRemovedListener.value;
            listeners.Remove(value);
            if (removeComponentWhenEmpty && listeners.Count == 0) {
                RemoveCardActiveRemovedListener();
            } else {
                ReplaceCardActiveRemovedListener(listeners);
            }
        }

        /// <summary>
        /// Returns the component holding the ICardAnyCardListener subscribers. It throws when the
        /// slot is empty.
        /// </summary>
        public CardAnyCardListenerComponent cardAnyCardListener { get { return (CardAnyCardListenerComponent)GetComponent(CardComponentsLookup.CardAnyCardListener); } }
        public bool hasCardAnyCardListener { get { return HasComponent(CardComponentsLookup.CardAnyCardListener); } }

        /// <summary>
        /// Attaches the caller's list by reference. Throws on a filled slot.
        /// </summary>
        public void AddCardAnyCardListener(System.Collections.Generic.List<ICardAnyCardListener> newValue) {
            var index = CardComponentsLookup.CardAnyCardListener;
            var component = (CardAnyCardListenerComponent)CreateComponent(index, typeof(CardAnyCardListenerComponent));
            component.value = newValue;
            AddComponent(index, component);
        }

        /// <summary>
        /// Swaps in a new or pooled component holding the given list, or adds it if none exists.
        /// </summary>
        public void ReplaceCardAnyCardListener(System.Collections.Generic.List<ICardAnyCardListener> newValue) {
            var index = CardComponentsLookup.CardAnyCardListener;
            var component = (CardAnyCardListenerComponent)CreateComponent(index, typeof(CardAnyCardListenerComponent));
            component.value = newValue;
            ReplaceComponent(index, component);
        }

        /// <summary>
        /// Detaches the component and every subscriber with it.
        /// </summary>
        public void RemoveCardAnyCardListener() {
            RemoveComponent(CardComponentsLookup.CardAnyCardListener);
        }

        /// <summary>
        /// Appends one subscriber and writes the list back. Example: [] plus P gives [P], and P
        /// added again gives [P, P].
        /// </summary>
        public void AddCardAnyCardListener(ICardAnyCardListener value) {
            var listeners = hasCardAnyCardListener
                ? cardAnyCardListener.value
                : new System.Collections.Generic.List<ICardAnyCardListener>();
            listeners.Add(value);
            ReplaceCardAnyCardListener(listeners);
        }

        /// <summary>
        /// Removes the first match of the value. The emptied component is dropped unless
        /// removeComponentWhenEmpty is false, in which case an empty list stays attached.
        /// </summary>
        public void RemoveCardAnyCardListener(ICardAnyCardListener value, bool removeComponentWhenEmpty = true) {
            var listeners = cardAnyCardListener.value;
            listeners.Remove(value);
            if (removeComponentWhenEmpty && listeners.Count == 0) {
                RemoveCardAnyCardListener();
            } else {
                ReplaceCardAnyCardListener(listeners);
            }
        }

        /// <summary>
        /// Returns the component holding the ICardAnyCardRemovedListener subscribers. Test the
        /// has-property before reading it.
        /// </summary>
        public CardAnyCardRemovedListenerComponent cardAnyCardRemovedListener { get { return (CardAnyCardRemovedListenerComponent)GetComponent(CardComponentsLookup.CardAnyCardRemovedListener); } }
        public bool hasCardAnyCardRemovedListener { get { return HasComponent(CardComponentsLookup.CardAnyCardRemovedListener); } }

        /// <summary>
        /// Attaches the list as given. Fails if a component is already attached.
        /// </summary>
        public void AddCardAnyCardRemovedListener(System.Collections.Generic.List<ICardAnyCardRemovedListener> newValue) {
            var index = CardComponentsLookup.CardAnyCardRemovedListener;
            var component = (CardAnyCardRemovedListenerComponent)CreateComponent(index, typeof(CardAnyCardRemovedListenerComponent));
            component.value = newValue;
            AddComponent(index, component);
        }

        /// <summary>
        /// Puts a component with the given list in the slot, replacing or adding.
        /// </summary>
        public void ReplaceCardAnyCardRemovedListener(System.Collections.Generic.List<ICardAnyCardRemovedListener> newValue) {
            var index = CardComponentsLookup.CardAnyCardRemovedListener;
            var component = (CardAnyCardRemovedListenerComponent)CreateComponent(index, typeof(CardAnyCardRemovedListenerComponent));
            component.value = newValue;
            ReplaceComponent(index, component);
        }

        /// <summary>
        /// Removes the component. Throws when it is not attached.
        /// </summary>
        public void RemoveCardAnyCardRemovedListener() {
            RemoveComponent(CardComponentsLookup.CardAnyCardRemovedListener);
        }

        /// <summary>
        /// Adds one subscriber, building the list on first use, and notifies through Replace.
        /// </summary>
        public void AddCardAnyCardRemovedListener(ICardAnyCardRemovedListener value) {
            var listeners = hasCardAnyCardRemovedListener
                ? cardAnyCardRemovedListener.value
                : new System.Collections.Generic.List<ICardAnyCardRemovedListener>();
            listeners.Add(value);
            ReplaceCardAnyCardRemovedListener(listeners);
        }

        /// <summary>
        /// Removes the first occurrence. Missing values are ignored by List.Remove, but the
        /// component is still rewritten or, if already empty, removed.
        /// </summary>
        public void RemoveCardAnyCardRemovedListener(ICardAnyCardRemovedListener value, bool removeComponentWhenEmpty = true) {
            var listeners = cardAnyCardRemovedListener.value;
            listeners.Remove(value);
            if (removeComponentWhenEmpty && listeners.Count == 0) {
                RemoveCardAnyCardRemovedListener();
            } else {
                ReplaceCardAnyCardRemovedListener(listeners);
            }
        }

        /// <summary>
        /// Returns the component holding the ICardAnySelectedListener subscribers. It throws if
        /// absent.
        /// </summary>
        public CardAnySelectedListenerComponent cardAnySelectedListener { get { return (CardAnySelectedListenerComponent)GetComponent(CardComponentsLookup.CardAnySelectedListener); } }
        public bool hasCardAnySelectedListener { get { return HasComponent(CardComponentsLookup.CardAnySelectedListener); } }

        /// <summary>
        /// Attaches the caller's list with no copy. Throws on a filled slot.
        /// </summary>
        public void AddCardAnySelectedListener(System.Collections.Generic.List<ICardAnySelectedListener> newValue) {
            var index = CardComponentsLookup.CardAnySelectedListener;
            var component = (CardAnySelectedListenerComponent)CreateComponent(index, typeof(CardAnySelectedListenerComponent));
            component.value = newValue;
            AddComponent(index, component);
        }

        /// <summary>
        /// Swaps in or adds a component pointing at the given list. The outgoing instance is
        /// pooled.
        /// </summary>
        public void ReplaceCardAnySelectedListener(System.Collections.Generic.List<ICardAnySelectedListener> newValue) {
            var index = CardComponentsLookup.CardAnySelectedListener;
            var component = (CardAnySelectedListenerComponent)CreateComponent(index, typeof(CardAnySelectedListenerComponent));
            component.value = newValue;
            ReplaceComponent(index, component);
        }

        /// <summary>
        /// Detaches the component and its subscribers.
        /// </summary>
        public void RemoveCardAnySelectedListener() {
            RemoveComponent(CardComponentsLookup.CardAnySelectedListener);
        }

        /// <summary>
        /// Appends a subscriber. Example: [Q1] plus Q2 gives [Q1, Q2], and the replaced
        /// notification follows.
        /// </summary>
        public void AddCardAnySelectedListener(ICardAnySelectedListener value) {
            var listeners = hasCardAnySelectedListener
                ? cardAnySelectedListener.value
                : new System.Collections.Generic.List<ICardAnySelectedListener>();
            listeners.Add(value);
            ReplaceCardAnySelectedListener(listeners);
        }

        /// <summary>
        /// Removes one entry and drops the component when the list is empty under the default flag.
        /// Throws before any change if no component is attached.
        /// </summary>
        public void RemoveCardAnySelectedListener(ICardAnySelectedListener value, bool removeComponentWhenEmpty = true) {
            var listeners = cardAnySelectedListener.value;
            listeners.Remove(value);
            if (removeComponentWhenEmpty && listeners.Count == 0) {
                RemoveCardAnySelectedListener();
            } else {
                ReplaceCardAnySelectedListener(listeners);
            }
        }

        /// <summary>
        /// Returns the component holding the ICardAnySelectedRemovedListener subscribers. Reading
        /// it on an empty slot throws.
        /// </summary>
        public CardAnySelectedRemovedListenerComponent cardAnySelectedRemovedListener { get { return (CardAnySelectedRemovedListenerComponent)GetComponent(CardComponentsLookup.CardAnySelectedRemovedListener); } }
        public bool hasCardAnySelectedRemovedListener { get { return HasComponent(CardComponentsLookup.CardAnySelectedRemovedListener); } }

        /// <summary>
        /// Attaches the list by reference. Fails if one is already present.
        /// </summary>
        public void AddCardAnySelectedRemovedListener(System.Collections.Generic.List<ICardAnySelectedRemovedListener> newValue) {
            var index = CardComponentsLookup.CardAnySelectedRemovedListener;
            var component = (CardAnySelectedRemovedListenerComponent)CreateComponent(index, typeof(CardAnySelectedRemovedListenerComponent));
            component.value = newValue;
            AddComponent(index, component);
        }

        /// <summary>
        /// Replaces the component with one pointing at the given list, or adds it when absent.
        /// </summary>
        public void ReplaceCardAnySelectedRemovedListener(System.Collections.Generic.List<ICardAnySelectedRemovedListener> newValue) {
            var index = CardComponentsLookup.CardAnySelectedRemovedListener;
            var component = (CardAnySelectedRemovedListenerComponent)CreateComponent(index, typeof(CardAnySelectedRemovedListenerComponent));
            component.value = newValue;
            ReplaceComponent(index, component);
        }

        /// <summary>
        /// Removes the component along with its list.
        /// </summary>
        public void RemoveCardAnySelectedRemovedListener() {
            RemoveComponent(CardComponentsLookup.CardAnySelectedRemovedListener);
        }

        /// <summary>
        /// Adds a subscriber to the existing or a new list and writes it back through Replace.
        /// </summary>
        public void AddCardAnySelectedRemovedListener(ICardAnySelectedRemovedListener value) {
            var listeners = hasCardAnySelectedRemovedListener
                ? cardAnySelectedRemovedListener.value
                : new System.Collections.Generic.List<ICardAnySelectedRemovedListener>();
            listeners.Add(value);
            ReplaceCardAnySelectedRemovedListener(listeners);
        }

        /// <summary>
        /// Removes the first occurrence and either detaches the emptied component or writes the
        /// remaining list back.
        /// </summary>
        public void RemoveCardAnySelectedRemovedListener(ICardAnySelectedRemovedListener value, bool removeComponentWhenEmpty = true) {
            var listeners = cardAnySelectedRemovedListener.value;
            listeners.Remove(value);
            if (removeComponentWhenEmpty && listeners.Count == 0) {
                RemoveCardAnySelectedRemovedListener();
            } else {
                ReplaceCardAnySelectedRemovedListener(listeners);
            }
        }

        /// <summary>
        /// Returns the component holding the ICardAnySelectedSnapListener subscribers. It throws
        /// when not attached.
        /// </summary>
        public CardAnySelectedSnapListenerComponent cardAnySelectedSnapListener { get { return (CardAnySelectedSnapListenerComponent)GetComponent(CardComponentsLookup.CardAnySelectedSnapListener); } }
        public bool hasCardAnySelectedSnapListener { get { return HasComponent(CardComponentsLookup.CardAnySelectedSnapListener); } }

        /// <summary>
        /// Attaches the given list without copying it. Throws on a filled slot.
        /// </summary>
        public void AddCardAnySelectedSnapListener(System.Collections.Generic.List<ICardAnySelectedSnapListener> newValue) {
            var index = CardComponentsLookup.CardAnySelectedSnapListener;
            var component = (CardAnySelectedSnapListenerComponent)CreateComponent(index, typeof(CardAnySelectedSnapListenerComponent));
            component.value = newValue;
            AddComponent(index, component);
        }

        /// <summary>
        /// Swaps in a new or pooled component holding the list, or adds it when the slot is empty.
        /// </summary>
        public void ReplaceCardAnySelectedSnapListener(System.Collections.Generic.List<ICardAnySelectedSnapListener> newValue) {
            var index = CardComponentsLookup.CardAnySelectedSnapListener;
            var component = (CardAnySelectedSnapListenerComponent)CreateComponent(index, typeof(CardAnySelectedSnapListenerComponent));
            component.value = newValue;
            ReplaceComponent(index, component);
        }

        /// <summary>
        /// Detaches the component and all subscribers. Throws if absent.
        /// </summary>
        public void RemoveCardAnySelectedSnapListener() {
            RemoveComponent(CardComponentsLookup.CardAnySelectedSnapListener);
        }

        /// <summary>
        /// Appends one subscriber. Example: with no component, N gives [N]; a second N gives [N,
        /// N].
        /// </summary>
        public void AddCardAnySelectedSnapListener(ICardAnySelectedSnapListener value) {
            var listeners = hasCardAnySelectedSnapListener
                ? cardAnySelectedSnapListener.value
                : new System.Collections.Generic.List<ICardAnySelectedSnapListener>();
            listeners.Add(value);
            ReplaceCardAnySelectedSnapListener(listeners);
        }

        /// <summary>
        /// Removes one occurrence. From [N, N] two calls are needed before the list is empty and
        /// the component is dropped by default.
        /// </summary>
        public void RemoveCardAnySelectedSnapListener(ICardAnySelectedSnapListener value, bool removeComponentWhenEmpty = true) {
            var listeners = cardAnySelectedSnapListener.value;
            listeners.Remove(value);
            if (removeComponentWhenEmpty && listeners.Count == 0) {
                RemoveCardAnySelectedSnapListener();
            } else {
                ReplaceCardAnySelectedSnapListener(listeners);
            }
        }

        /// <summary>
        /// Returns the component holding the ICardAnyShellHandlerListener subscribers. Test the
        /// has-property first.
        /// </summary>
        public CardAnyShellHandlerListenerComponent cardAnyShellHandlerListener { get { return (CardAnyShellHandlerListenerComponent)GetComponent(CardComponentsLookup.CardAnyShellHandlerListener); } }
        public bool hasCardAnyShellHandlerListener { get { return HasComponent(CardComponentsLookup.CardAnyShellHandlerListener); } }

        /// <summary>
        /// Attaches the caller's list by reference. Fails when already attached.
        /// </summary>
        public void AddCardAnyShellHandlerListener(System.Collections.Generic.List<ICardAnyShellHandlerListener> newValue) {
            var index = CardComponentsLookup.CardAnyShellHandlerListener;
            var component = (CardAnyShellHandlerListenerComponent)CreateComponent(index, typeof(CardAnyShellHandlerListenerComponent));
            component.value = newValue;
            AddComponent(index, component);
        }

        /// <summary>
        /// Replaces or adds the component pointing at the given list.
        /// </summary>
        public void ReplaceCardAnyShellHandlerListener(System.Collections.Generic.List<ICardAnyShellHandlerListener> newValue) {
            var index = CardComponentsLookup.CardAnyShellHandlerListener;
            var component = (CardAnyShellHandlerListenerComponent)CreateComponent(index, typeof(CardAnyShellHandlerListenerComponent));
            component.value = newValue;
            ReplaceComponent(index, component);
        }

        /// <summary>
        /// Removes the component. Throws when the slot is empty.
        /// </summary>
        public void RemoveCardAnyShellHandlerListener() {
            RemoveComponent(CardComponentsLookup.CardAnyShellHandlerListener);
        }

        /// <summary>
        /// Adds a subscriber to the current or a new list, then Replace notifies observers.
        /// </summary>
        public void AddCardAnyShellHandlerListener(ICardAnyShellHandlerListener value) {
            var listeners = hasCardAnyShellHandlerListener
                ? cardAnyShellHandlerListener.value
                : new System.Collections.Generic.List<ICardAnyShellHandlerListener>();
            listeners.Add(value);
            ReplaceCardAnyShellHandlerListener(listeners);
        }

        /// <summary>
        /// Removes the first match. An empty list is detached unless false is passed, and a missing
        /// component makes the list read throw.
        /// </summary>
        public void RemoveCardAnyShellHandlerListener(ICardAnyShellHandlerListener value, bool removeComponentWhenEmpty = true) {
            var listeners = cardAnyShellHandlerListener.value;
            listeners.Remove(value);
            if (removeComponentWhenEmpty && listeners.Count == 0) {
                RemoveCardAnyShellHandlerListener();
            } else {
                ReplaceCardAnyShellHandlerListener(listeners);
            }
        }

        /// <summary>
        /// Returns the component holding the ICardAnyShellHandlerRemovedListener subscribers. It
        /// throws if none is attached.
        /// </summary>
        public CardAnyShellHandlerRemovedListenerComponent cardAnyShellHandlerRemovedListener { get { return (CardAnyShellHandlerRemovedListenerComponent)GetComponent(CardComponentsLookup.CardAnyShellHandlerRemovedListener); } }
        public bool hasCardAnyShellHandlerRemovedListener { get { return HasComponent(CardComponentsLookup.CardAnyShellHandlerRemovedListener); } }

        /// <summary>
        /// Attaches the list as given. Throws on a filled slot.
        /// </summary>
        public void AddCardAnyShellHandlerRemovedListener(System.Collections.Generic.List<ICardAnyShellHandlerRemovedListener> newValue) {
            var index = CardComponentsLookup.CardAnyShellHandlerRemovedListener;
            var component = (CardAnyShellHandlerRemovedListenerComponent)CreateComponent(index, typeof(CardAnyShellHandlerRemovedListenerComponent));
            component.value = newValue;
            AddComponent(index, component);
        }

        /// <summary>
        /// Swaps in or adds a component pointing at the list. The previous instance returns to the
        /// pool.
        /// </summary>
        public void ReplaceCardAnyShellHandlerRemovedListener(System.Collections.Generic.List<ICardAnyShellHandlerRemovedListener> newValue) {
            var index = CardComponentsLookup.CardAnyShellHandlerRemovedListener;
            var component = (CardAnyShellHandlerRemovedListenerComponent)CreateComponent(index, typeof(CardAnyShellHandlerRemovedListenerComponent));
            component.value = newValue;
            ReplaceComponent(index, component);
        }

        /// <summary>
        /// Detaches the component with its whole list.
        /// </summary>
        public void RemoveCardAnyShellHandlerRemovedListener() {
            RemoveComponent(CardComponentsLookup.CardAnyShellHandlerRemovedListener);
        }

        /// <summary>
        /// Appends a subscriber, creating the list when absent, and writes it back.
        /// </summary>
        public void AddCardAnyShellHandlerRemovedListener(ICardAnyShellHandlerRemovedListener value) {
            var listeners = hasCardAnyShellHandlerRemovedListener
                ? cardAnyShellHandlerRemovedListener.value
                : new System.Collections.Generic.List<ICardAnyShellHandlerRemovedListener>();
            listeners.Add(value);
            ReplaceCardAnyShellHandlerRemovedListener(listeners);
        }

        /// <summary>
        /// Removes one subscriber and drops the component once nothing remains under the default
        /// flag.
        /// </summary>
        public void RemoveCardAnyShellHandlerRemovedListener(ICardAnyShellHandlerRemovedListener value, bool removeComponentWhenEmpty = true) {
            var listeners = cardAnyShellHandlerRemovedListener.value;
            listeners.Remove(value);
            if (removeComponentWhenEmpty && listeners.Count == 0) {
                RemoveCardAnyShellHandlerRemovedListener();
            } else {
                ReplaceCardAnyShellHandlerRemovedListener(listeners);
            }
        }

        /// <summary>
        /// Returns the component holding the ICardAnyShopCardHandlerListener subscribers. Reading
        /// it on an empty slot throws.
        /// </summary>
        public CardAnyShopCardHandlerListenerComponent cardAnyShopCardHandlerListener { get { return (CardAnyShopCardHandlerListenerComponent)GetComponent(CardComponentsLookup.CardAnyShopCardHandlerListener); } }
        public bool hasCardAnyShopCardHandlerListener { get { return HasComponent(CardComponentsLookup.CardAnyShopCardHandlerListener); } }

        /// <summary>
        /// Attaches the caller's list by reference. Fails if one is already attached.
        /// </summary>
        public void AddCardAnyShopCardHandlerListener(System.Collections.Generic.List<ICardAnyShopCardHandlerListener> newValue) {
            var index = CardComponentsLookup.CardAnyShopCardHandlerListener;
            var component = (CardAnyShopCardHandlerListenerComponent)CreateComponent(index, typeof(CardAnyShopCardHandlerListenerComponent));
            component.value = newValue;
            AddComponent(index, component);
        }

        /// <summary>
        /// Replaces or adds the component with one pointing at the given list.
        /// </summary>
        public void ReplaceCardAnyShopCardHandlerListener(System.Collections.Generic.List<ICardAnyShopCardHandlerListener> newValue) {
            var index = CardComponentsLookup.CardAnyShopCardHandlerListener;
            var component = (CardAnyShopCardHandlerListenerComponent)CreateComponent(index, typeof(CardAnyShopCardHandlerListenerComponent));
            component.value = newValue;
            ReplaceComponent(index, component);
        }

        /// <summary>
        /// Removes the component and its subscribers. Throws when absent.
        /// </summary>
        public void RemoveCardAnyShopCardHandlerListener() {
            RemoveComponent(CardComponentsLookup.CardAnyShopCardHandlerListener);
        }

        /// <summary>
        /// Adds one subscriber. Example: [H1] plus H2 gives [H1, H2], and the same list object
        /// stays attached.
        /// </summary>
        public void AddCardAnyShopCardHandlerListener(ICardAnyShopCardHandlerListener value) {
            var listeners = hasCardAnyShopCardHandlerListener
                ? cardAnyShopCardHandlerListener.value
                : new System.Collections.Generic.List<ICardAnyShopCardHandlerListener>();
            listeners.Add(value);
            ReplaceCardAnyShopCardHandlerListener(listeners);
        }

        /// <summary>
        /// Removes the first occurrence and detaches the component if the list is left empty and
        /// the flag is true.
        /// </summary>
        public void RemoveCardAnyShopCardHandlerListener(ICardAnyShopCardHandlerListener value, bool removeComponentWhenEmpty = true) {
            var listeners = cardAnyShopCardHandlerListener.value;
            listeners.Remove(value);
            if (removeComponentWhenEmpty && listeners.Count == 0) {
                RemoveCardAnyShopCardHandlerListener();
            } else {
                ReplaceCardAnyShopCardHandlerListener(listeners);
            }
        }

        /// <summary>
        /// Returns the component holding the ICardAnyShopCardHandlerRemovedListener subscribers.
        /// Check the has-property first.
        /// </summary>
        public CardAnyShopCardHandlerRemovedListenerComponent cardAnyShopCardHandlerRemovedListener { get { return (CardAnyShopCardHandlerRemovedListenerComponent)GetComponent(CardComponentsLookup.CardAnyShopCardHandlerRemovedListener); } }
        public bool hasCardAnyShopCardHandlerRemovedListener { get { return HasComponent(CardComponentsLookup.CardAnyShopCardHandlerRemovedListener); } }

        /// <summary>
        /// Attaches the list with no copy. Throws on a filled slot.
        /// </summary>
        public void AddCardAnyShopCardHandlerRemovedListener(System.Collections.Generic.List<ICardAnyShopCardHandlerRemovedListener> newValue) {
            var index = CardComponentsLookup.CardAnyShopCardHandlerRemovedListener;
            var component = (CardAnyShopCardHandlerRemovedListenerComponent)CreateComponent(index, typeof(CardAnyShopCardHandlerRemovedListenerComponent));
            component.value = newValue;
            AddComponent(index, component);
        }

        /// <summary>
        /// Swaps in a component pointing at the list, or adds it when the slot is empty.
        /// </summary>
        public void ReplaceCardAnyShopCardHandlerRemovedListener(System.Collections.Generic.List<ICardAnyShopCardHandlerRemovedListener> newValue) {
            var index = CardComponentsLookup.CardAnyShopCardHandlerRemovedListener;
            var component = (CardAnyShopCardHandlerRemovedListenerComponent)CreateComponent(index, typeof(CardAnyShopCardHandlerRemovedListenerComponent));
            component.value = newValue;
            ReplaceComponent(index, component);
        }

        /// <summary>
        /// Detaches the component. Throws if it is not attached.
        /// </summary>
        public void RemoveCardAnyShopCardHandlerRemovedListener() {
            RemoveComponent(CardComponentsLookup.CardAnyShopCardHandlerRemovedListener);
        }

        /// <summary>
        /// Appends a subscriber to the existing or a new list and notifies through Replace.
        /// </summary>
        public void AddCardAnyShopCardHandlerRemovedListener(ICardAnyShopCardHandlerRemovedListener value) {
            var listeners = hasCardAnyShopCardHandlerRemovedListener
                ? cardAnyShopCardHandlerRemovedListener.value
                : new System.Collections.Generic.List<ICardAnyShopCardHandlerRemovedListener>();
            listeners.Add(value);
            ReplaceCardAnyShopCardHandlerRemovedListener(listeners);
        }

        /// <summary>
        /// Removes one entry. An emptied list removes the component by default; with false it stays
        /// attached and empty.
        /// </summary>
        public void RemoveCardAnyShopCardHandlerRemovedListener(ICardAnyShopCardHandlerRemovedListener value, bool removeComponentWhenEmpty = true) {
            var listeners = cardAnyShopCardHandlerRemovedListener.value;
            listeners.Remove(value);
            if (removeComponentWhenEmpty && listeners.Count == 0) {
                RemoveCardAnyShopCardHandlerRemovedListener();
            } else {
                ReplaceCardAnyShopCardHandlerRemovedListener(listeners);
            }
        }

        /// <summary>
        /// Returns the component holding the ICardAnySlotHandlerListener subscribers. It throws
        /// when absent.
        /// </summary>
        public CardAnySlotHandlerListenerComponent cardAnySlotHandlerListener { get { return (CardAnySlotHandlerListenerComponent)GetComponent(CardComponentsLookup.CardAnySlotHandlerListener); } }
        public bool hasCardAnySlotHandlerListener { get { return HasComponent(CardComponentsLookup.CardAnySlotHandlerListener); } }

        /// <summary>
        /// Attaches the caller's list by reference. Fails if already present.
        /// </summary>
        public void AddCardAnySlotHandlerListener(System.Collections.Generic.List<ICardAnySlotHandlerListener> newValue) {
            var index = CardComponentsLookup.CardAnySlotHandlerListener;
            var component = (CardAnySlotHandlerListenerComponent)CreateComponent(index, typeof(CardAnySlotHandlerListenerComponent));
            component.value = newValue;
            AddComponent(index, component);
        }

        /// <summary>
        /// Replaces or adds the component pointing at the given list.
        /// </summary>
        public void ReplaceCardAnySlotHandlerListener(System.Collections.Generic.List<ICardAnySlotHandlerListener> newValue) {
            var index = CardComponentsLookup.CardAnySlotHandlerListener;
            var component = (CardAnySlotHandlerListenerComponent)CreateComponent(index, typeof(CardAnySlotHandlerListenerComponent));
            component.value = newValue;
            ReplaceComponent(index, component);
        }

        /// <summary>
        /// Removes the component and every subscriber in it.
        /// </summary>
        public void RemoveCardAnySlotHandlerListener() {
            RemoveComponent(CardComponentsLookup.CardAnySlotHandlerListener);
        }

        /// <summary>
        /// Adds a subscriber. Example: [] plus K gives [K] through Replace acting as an add.
        /// </summary>
        public void AddCardAnySlotHandlerListener(ICardAnySlotHandlerListener value) {
            var listeners = hasCardAnySlotHandlerListener
                ? cardAnySlotHandlerListener.value
                : new System.Collections.Generic.List<ICardAnySlotHandlerListener>();
            listeners.Add(value);
            ReplaceCardAnySlotHandlerListener(listeners);
        }

        /// <summary>
        /// Removes the first match of the value and either drops the emptied component or writes
        /// the remaining list back.
        /// </summary>
        public void RemoveCardAnySlotHandlerListener(ICardAnySlotHandlerListener value, bool removeComponentWhenEmpty = true) {
            var listeners = cardAnySlotHandlerListener.value;
            listeners.Remove(value);
            if (removeComponentWhenEmpty && listeners.Count == 0) {
                RemoveCardAnySlotHandlerListener();
            } else {
                ReplaceCardAnySlotHandlerListener(listeners);
            }
        }

        /// <summary>
        /// Returns the component holding the ICardAnySlotHandlerRemovedListener subscribers.
        /// Reading it on an empty slot throws.
        /// </summary>
        public CardAnySlotHandlerRemovedListenerComponent cardAnySlotHandlerRemovedListener { get { return (CardAnySlotHandlerRemovedListenerComponent)GetComponent(CardComponentsLookup.CardAnySlotHandlerRemovedListener); } }
        public bool hasCardAnySlotHandlerRemovedListener { get { return HasComponent(CardComponentsLookup.CardAnySlotHandlerRemovedListener); } }

        /// <summary>
        /// Attaches the given list without copying it. Throws when the slot is filled.
        /// </summary>
        public void AddCardAnySlotHandlerRemovedListener(System.Collections.Generic.List<ICardAnySlotHandlerRemovedListener> newValue) {
            var index = CardComponentsLookup.CardAnySlotHandlerRemovedListener;
            var component = (CardAnySlotHandlerRemovedListenerComponent)CreateComponent(index, typeof(CardAnySlotHandlerRemovedListenerComponent));
            component.value = newValue;
            AddComponent(index, component);
        }

        /// <summary>
        /// Swaps in or adds a component pointing at the list.
        /// </summary>
        public void ReplaceCardAnySlotHandlerRemovedListener(System.Collections.Generic.List<ICardAnySlotHandlerRemovedListener> newValue) {
            var index = CardComponentsLookup.CardAnySlotHandlerRemovedListener;
            var component = (CardAnySlotHandlerRemovedListenerComponent)CreateComponent(index, typeof(CardAnySlotHandlerRemovedListenerComponent));
            component.value = newValue;
            ReplaceComponent(index, component);
        }

        /// <summary>
        /// Detaches the component with its list. Throws if absent.
        /// </summary>
        public void RemoveCardAnySlotHandlerRemovedListener() {
            RemoveComponent(CardComponentsLookup.CardAnySlotHandlerRemovedListener);
        }

        /// <summary>
        /// Appends one subscriber, creating the list on first use, and writes it back.
        /// </summary>
        public void AddCardAnySlotHandlerRemovedListener(ICardAnySlotHandlerRemovedListener value) {
            var listeners = hasCardAnySlotHandlerRemovedListener
                ? cardAnySlotHandlerRemovedListener.value
                : new System.Collections.Generic.List<ICardAnySlotHandlerRemovedListener>();
            listeners.Add(value);
            ReplaceCardAnySlotHandlerRemovedListener(listeners);
        }

        /// <summary>
        /// Removes one occurrence and detaches the component once the list is empty under the
        /// default flag.
        /// </summary>
        public void RemoveCardAnySlotHandlerRemovedListener(ICardAnySlotHandlerRemovedListener value, bool removeComponentWhenEmpty = true) {
            var listeners = cardAnySlotHandlerRemovedListener.value;
            listeners.Remove(value);
            if (removeComponentWhenEmpty && listeners.Count == 0) {
                RemoveCardAnySlotHandlerRemovedListener();
            } else {
                ReplaceCardAnySlotHandlerRemovedListener(listeners);
            }
        }

        /// <summary>
        /// Returns the component holding the ICardAnyUiHandlerListener subscribers. It throws if
        /// none is attached.
        /// </summary>
        public CardAnyUiHandlerListenerComponent cardAnyUiHandlerListener { get { return (CardAnyUiHandlerListenerComponent)GetComponent(CardComponentsLookup.CardAnyUiHandlerListener); } }
        public bool hasCardAnyUiHandlerListener { get { return HasComponent(CardComponentsLookup.CardAnyUiHandlerListener); } }

        /// <summary>
        /// Attaches the caller's list by reference. Fails on a filled slot.
        /// </summary>
        public void AddCardAnyUiHandlerListener(System.Collections.Generic.List<ICardAnyUiHandlerListener> newValue) {
            var index = CardComponentsLookup.CardAnyUiHandlerListener;
            var component = (CardAnyUiHandlerListenerComponent)CreateComponent(index, typeof(CardAnyUiHandlerListenerComponent));
            component.value = newValue;
            AddComponent(index, component);
        }

        /// <summary>
        /// Replaces or adds the component pointing at the given list. The previous instance returns
        /// to the pool.
        /// </summary>
        public void ReplaceCardAnyUiHandlerListener(System.Collections.Generic.List<ICardAnyUiHandlerListener> newValue) {
            var index = CardComponentsLookup.CardAnyUiHandlerListener;
            var component = (CardAnyUiHandlerListenerComponent)CreateComponent(index, typeof(CardAnyUiHandlerListenerComponent));
            component.value = newValue;
            ReplaceComponent(index, component);
        }

        /// <summary>
        /// Removes the component and its subscribers.
        /// </summary>
        public void RemoveCardAnyUiHandlerListener() {
            RemoveComponent(CardComponentsLookup.CardAnyUiHandlerListener);
        }

        /// <summary>
        /// Adds a subscriber to the current or a new list. Duplicates are appended again.
        /// </summary>
        public void AddCardAnyUiHandlerListener(ICardAnyUiHandlerListener value) {
            var listeners = hasCardAnyUiHandlerListener
                ? cardAnyUiHandlerListener.value
                : new System.Collections.Generic.List<ICardAnyUiHandlerListener>();
            listeners.Add(value);
            ReplaceCardAnyUiHandlerListener(listeners);
        }

        /// <summary>
        /// Removes the first match. Example: [G] minus G gives [], so the component is removed
        /// unless false is passed.
        /// </summary>
        public void RemoveCardAnyUiHandlerListener(ICardAnyUiHandlerListener value, bool removeComponentWhenEmpty = true) {
            var listeners = cardAnyUiHandlerListener.value;
            listeners.Remove(value);
            if (removeComponentWhenEmpty && listeners.Count == 0) {
                RemoveCardAnyUiHandlerListener();
            } else {
                ReplaceCardAnyUiHandlerListener(listeners);
            }
        }

        /// <summary>
        /// Returns the Card component. Reading it while hasCard is false throws.
        /// </summary>
        public CardComponent card { get { return (CardComponent)GetComponent(CardComponentsLookup.Card); } }
        public bool hasCard { get { return HasComponent(CardComponentsLookup.Card); } }

        /// <summary>
        /// Attaches a Card component with the given CardType, written before attaching because a
        /// pooled instance may hold an earlier type. Throws if the card already has one.
        /// </summary>
        public void AddCard(CardType newType) {
            var index = CardComponentsLookup.Card;
            var component = (CardComponent)CreateComponent(index, typeof(CardComponent));
            component.type = newType;
            AddComponent(index, component);
        }

        /// <summary>
        /// Sets a new CardType on a fresh or pooled component and swaps it in, or adds it if
        /// missing. Observers receive both components and can compare the old type with the new
        /// one.
        /// </summary>
        public void ReplaceCard(CardType newType) {
            var index = CardComponentsLookup.Card;
            var component = (CardComponent)CreateComponent(index, typeof(CardComponent));
            component.type = newType;
            ReplaceComponent(index, component);
        }

        /// <summary>
        /// Detaches the Card component and pools it. Throws when absent.
        /// </summary>
        public void RemoveCard() {
            RemoveComponent(CardComponentsLookup.Card);
        }

        /// <summary>
        /// Returns the CardCooldown component. It throws when none is attached.
        /// </summary>
        public CardCooldownComponent cardCooldown { get { return (CardCooldownComponent)GetComponent(CardComponentsLookup.CardCooldown); } }
        public bool hasCardCooldown { get { return HasComponent(CardComponentsLookup.CardCooldown); } }

        /// <summary>
        /// Attaches a cooldown with the given time. No range is enforced, so a negative time or one
        /// above cardCooldownMax is stored as given. Fails if a cooldown is already attached.
        /// </summary>
        public void AddCardCooldown(float newTime) {
            var index = CardComponentsLookup.CardCooldown;
            var component = (CardCooldownComponent)CreateComponent(index, typeof(CardCooldownComponent));
            component.time = newTime;
            AddComponent(index, component);
        }

        /// <summary>
        /// Swaps in a cooldown with the new time, for example 2.5 replaced by 2.0, or adds one when
        /// absent. Each call raises a replaced or added notification, even when the value has not
        /// changed.
        /// </summary>
        public void ReplaceCardCooldown(float newTime) {
            var index = CardComponentsLookup.CardCooldown;
            var component = (CardCooldownComponent)CreateComponent(index, typeof(CardCooldownComponent));
            component.time = newTime;
            ReplaceComponent(index, component);
        }

        /// <summary>
        /// Detaches the cooldown. Throws if it is not present.
        /// </summary>
        public void RemoveCardCooldown() {
            RemoveComponent(CardComponentsLookup.CardCooldown);
        }

        /// <summary>
        /// Returns the component holding the ICardCooldownListener subscribers. Test
        /// hasCardCooldownListener first.
        /// </summary>
        public CardCooldownListenerComponent cardCooldownListener { get { return (CardCooldownListenerComponent)GetComponent(CardComponentsLookup.CardCooldownListener); } }
        public bool hasCardCooldownListener { get { return HasComponent(CardComponentsLookup.CardCooldownListener); } }

        /// <summary>
        /// Attaches the caller's list by reference. Throws on a filled slot.
        /// </summary>
        public void AddCardCooldownListener(System.Collections.Generic.List<ICardCooldownListener> newValue) {
            var index = CardComponentsLookup.CardCooldownListener;
            var component = (CardCooldownListenerComponent)CreateComponent(index, typeof(CardCooldownListenerComponent));
            component.value = newValue;
            AddComponent(index, component);
        }

        /// <summary>
        /// Replaces or adds the component pointing at the given list.
        /// </summary>
        public void ReplaceCardCooldownListener(System.Collections.Generic.List<ICardCooldownListener> newValue) {
            var index = CardComponentsLookup.CardCooldownListener;
            var component = (CardCooldownListenerComponent)CreateComponent(index, typeof(CardCooldownListenerComponent));
            component.value = newValue;
            ReplaceComponent(index, component);
        }

        /// <summary>
        /// Removes the component and its subscribers.
        /// </summary>
        public void RemoveCardCooldownListener() {
            RemoveComponent(CardComponentsLookup.CardCooldownListener);
        }

        /// <summary>
        /// Appends a subscriber. Example: [] plus T gives [T], written back through Replace.
        /// </summary>
        public void AddCardCooldownListener(ICardCooldownListener value) {
            var listeners = hasCardCooldownListener
                ? cardCooldownListener.value
                : new System.Collections.Generic.List<ICardCooldownListener>();
            listeners.Add(value);
            ReplaceCardCooldownListener(listeners);
        }

        /// <summary>
        /// Removes the first occurrence and detaches the component once the list is empty, unless
        /// false is passed.
        /// </summary>
        public void RemoveCardCooldownListener(ICardCooldownListener value, bool removeComponentWhenEmpty = true) {
            var listeners = cardCooldownListener.value;
            listeners.Remove(value);
            if (removeComponentWhenEmpty && listeners.Count == 0) {
                RemoveCardCooldownListener();
            } else {
                ReplaceCardCooldownListener(listeners);
            }
        }

        /// <summary>
        /// Returns the CardCooldownMax component. It throws when absent.
        /// </summary>
        public CardCooldownMaxComponent cardCooldownMax { get { return (CardCooldownMaxComponent)GetComponent(CardComponentsLookup.CardCooldownMax); } }
        public bool hasCardCooldownMax { get { return HasComponent(CardComponentsLookup.CardCooldownMax); } }

        /// <summary>
        /// Attaches a maximum cooldown value. Nothing here ties it to the CardCooldown time or
        /// checks its sign. Throws if one is already attached.
        /// </summary>
        public void AddCardCooldownMax(float newValue) {
            var index = CardComponentsLookup.CardCooldownMax;
            var component = (CardCooldownMaxComponent)CreateComponent(index, typeof(CardCooldownMaxComponent));
            component.value = newValue;
            AddComponent(index, component);
        }

        /// <summary>
        /// Swaps in a new maximum, for example 5 replaced by 4, or adds one when missing. The
        /// CardCooldown time is not adjusted to match.
        /// </summary>
        public void ReplaceCardCooldownMax(float newValue) {
            var index = CardComponentsLookup.CardCooldownMax;
            var component = (CardCooldownMaxComponent)CreateComponent(index, typeof(CardCooldownMaxComponent));
            component.value = newValue;
            ReplaceComponent(index, component);
        }

        /// <summary>
        /// Detaches CardCooldownMax. Throws if not attached.
        /// </summary>
        public void RemoveCardCooldownMax() {
            RemoveComponent(CardComponentsLookup.CardCooldownMax);
        }

        /// <summary>
        /// Returns the component holding the ICardCooldownRemovedListener subscribers. Reading it
        /// on an empty slot throws.
        /// </summary>
        public CardCooldownRemovedListenerComponent cardCooldownRemovedListener { get { return (CardCooldownRemovedListenerComponent)GetComponent(CardComponentsLookup.CardCooldownRemovedListener); } }
        public bool hasCardCooldownRemovedListener { get { return HasComponent(CardComponentsLookup.CardCooldownRemovedListener); } }

        /// <summary>
        /// Attaches the given list without copying it. Fails when already present.
        /// </summary>
        public void AddCardCooldownRemovedListener(System.Collections.Generic.List<ICardCooldownRemovedListener> newValue) {
            var index = CardComponentsLookup.CardCooldownRemovedListener;
            var component = (CardCooldownRemovedListenerComponent)CreateComponent(index, typeof(CardCooldownRemovedListenerComponent));
            component.value = newValue;
            AddComponent(index, component);
        }

        /// <summary>
        /// Swaps in or adds a component pointing at the list.
        /// </summary>
        public void ReplaceCardCooldownRemovedListener(System.Collections.Generic.List<ICardCooldownRemovedListener> newValue) {
            var index = CardComponentsLookup.CardCooldownRemovedListener;
            var component = (CardCooldownRemovedListenerComponent)CreateComponent(index, typeof(CardCooldownRemovedListenerComponent));
            component.value = newValue;
            ReplaceComponent(index, component);
        }

        /// <summary>
        /// Detaches the component with its list.
        /// </summary>
        public void RemoveCardCooldownRemovedListener() {
            RemoveComponent(CardComponentsLookup.CardCooldownRemovedListener);
        }

        /// <summary>
        /// Adds one subscriber to the existing or a new list and notifies through Replace.
        /// </summary>
        public void AddCardCooldownRemovedListener(ICardCooldownRemovedListener value) {
            var listeners = hasCardCooldownRemovedListener
                ? cardCooldownRemovedListener.value
                : new System.Collections.Generic.List<ICardCooldownRemovedListener>();
            listeners.Add(value);
            ReplaceCardCooldownRemovedListener(listeners);
        }

        /// <summary>
        /// Removes one entry and drops the component when nothing remains under the default flag.
        /// </summary>
        public void RemoveCardCooldownRemovedListener(ICardCooldownRemovedListener value, bool removeComponentWhenEmpty = true) {
            var listeners = cardCooldownRemovedListener.value;
            listeners.Remove(value);
            if (removeComponentWhenEmpty && listeners.Count == 0) {
                RemoveCardCooldownRemovedListener();
            } else {
                ReplaceCardCooldownRemovedListener(listeners);
            }
        }

        /// <summary>
        /// Returns the CardFeature component with its info and handler. It throws when absent.
        /// </summary>
        public CardFeatureComponent cardFeature { get { return (CardFeatureComponent)GetComponent(CardComponentsLookup.CardFeature); } }
        public bool hasCardFeature { get { return HasComponent(CardComponentsLookup.CardFeature); } }

        /// <summary>
        /// Attaches a CardFeature with both fields set before AddComponent, so a pooled instance
        /// never shows a stale info or handler. Neither argument is checked for null. Throws on a
        /// filled slot.
        /// </summary>
        public void AddCardFeature(CardFeatureInfo newInfo, CardEntity newHandler) {
            var index = CardComponentsLookup.CardFeature;
            var component = (CardFeatureComponent)CreateComponent(index, typeof(CardFeatureComponent));
            component.info = newInfo;
            component.handler = newHandler;
            AddComponent(index, component);
        }

        /// <summary>
        /// Writes both fields into a fresh or pooled instance and swaps it in, or adds it when
        /// missing. Both fields are always overwritten together, so changing only the handler still
        /// needs the current info passed back in.
        /// </summary>
        public void ReplaceCardFeature(CardFeatureInfo newInfo, CardEntity newHandler) {
            var index = CardComponentsLookup.CardFeature;
            var component = (CardFeatureComponent)CreateComponent(index, typeof(CardFeatureComponent));
            component.info = newInfo;
            component.handler = newHandler;
            ReplaceComponent(index, component);
        }

        /// <summary>
        /// Detaches CardFeature and pools it. Throws if absent.
        /// </summary>
        public void RemoveCardFeature() {
            RemoveComponent(CardComponentsLookup.CardFeature);
        }

        /// <summary>
        /// Returns the CardHandler component, which points at another CardEntity. It throws when
        /// none is attached.
        /// </summary>
        public CardHandlerComponent cardHandler { get { return (CardHandlerComponent)GetComponent(CardComponentsLookup.CardHandler); } }
        public bool hasCardHandler { get { return HasComponent(CardComponentsLookup.CardHandler); } }

        /// <summary>
        /// Attaches a reference to the given CardEntity. Nothing checks for null or for this entity
        /// pointing at itself. Throws if a handler is already set.
        /// </summary>
        public void AddCardHandler(CardEntity newHandler) {
            var index = CardComponentsLookup.CardHandler;
            var component = (CardHandlerComponent)CreateComponent(index, typeof(CardHandlerComponent));
            component.handler = newHandler;
            AddComponent(index, component);
        }

        /// <summary>
        /// Swaps in a handler pointing at the new CardEntity, or adds one if missing. The old
        /// component returns to the pool.
        /// </summary>
        public void ReplaceCardHandler(CardEntity newHandler) {
            var index = CardComponentsLookup.CardHandler;
            var component = (CardHandlerComponent)CreateComponent(index, typeof(CardHandlerComponent));
            component.handler = newHandler;
            ReplaceComponent(index, component);
        }

        /// <summary>
        /// Detaches the CardHandler reference. Throws if it is not attached.
        /// </summary>
        public void RemoveCardHandler() {
            RemoveComponent(CardComponentsLookup.CardHandler);
        }

        /// <summary>
        /// Returns the component holding the ICardHandlerRemovedListener subscribers. Test the
        /// has-property first.
        /// </summary>
        public CardHandlerRemovedListenerComponent cardHandlerRemovedListener { get { return (CardHandlerRemovedListenerComponent)GetComponent(CardComponentsLookup.CardHandlerRemovedListener); } }
        public bool hasCardHandlerRemovedListener { get { return HasComponent(CardComponentsLookup.CardHandlerRemovedListener); } }

        /// <summary>
        /// Attaches the caller's list by reference. Throws when the slot is filled.
        /// </summary>
        public void AddCardHandlerRemovedListener(System.Collections.Generic.List<ICardHandlerRemovedListener> newValue) {
            var index = CardComponentsLookup.CardHandlerRemovedListener;
            var component = (CardHandlerRemovedListenerComponent)CreateComponent(index, typeof(CardHandlerRemovedListenerComponent));
            component.value = newValue;
            AddComponent(index, component);
        }

        /// <summary>
        /// Replaces or adds the component pointing at the given list.
        /// </summary>
        public void ReplaceCardHandlerRemovedListener(System.Collections.Generic.List<ICardHandlerRemovedListener> newValue) {
            var index = CardComponentsLookup.CardHandlerRemovedListener;
            var component = (CardHandlerRemovedListenerComponent)CreateComponent(index, typeof(CardHandlerRemovedListenerComponent));
            component.value = newValue;
            ReplaceComponent(index, component);
        }

        /// <summary>
        /// Removes the component and its subscribers.
        /// </summary>
        public void RemoveCardHandlerRemovedListener() {
            RemoveComponent(CardComponentsLookup.CardHandlerRemovedListener);
        }

        /// <summary>
        /// Appends a subscriber, creating the list when absent, and writes it back through Replace.
        /// </summary>
        public void AddCardHandlerRemovedListener(ICardHandlerRemovedListener value) {
            var listeners = hasCardHandlerRemovedListener
                ? cardHandlerRemovedListener.value
                : new System.Collections.Generic.List<ICardHandlerRemovedListener>();
            listeners.Add(value);
            ReplaceCardHandlerRemovedListener(listeners);
        }

        /// <summary>
        /// Removes the first occurrence and detaches the emptied component under the default flag.
        /// </summary>
        public void RemoveCardHandlerRemovedListener(ICardHandlerRemovedListener value, bool removeComponentWhenEmpty = true) {
            var listeners = cardHandlerRemovedListener.value;
            listeners.Remove(value);
            if (removeComponentWhenEmpty && listeners.Count == 0) {
                RemoveCardHandlerRemovedListener();
            } else {
                ReplaceCardHandlerRemovedListener(listeners);
            }
        }

        /// <summary>
        /// Returns the component holding the ICardLevelListener subscribers. It throws when absent.
        /// </summary>
        public CardLevelListenerComponent cardLevelListener { get { return (CardLevelListenerComponent)GetComponent(CardComponentsLookup.CardLevelListener); } }
        public bool hasCardLevelListener { get { return HasComponent(CardComponentsLookup.CardLevelListener); } }

        /// <summary>
        /// Attaches the given list with no copy. Fails if one is already attached.
        /// </summary>
        public void AddCardLevelListener(System.Collections.Generic.List<ICardLevelListener> newValue) {
            var index = CardComponentsLookup.CardLevelListener;
            var component = (CardLevelListenerComponent)CreateComponent(index, typeof(CardLevelListenerComponent));
            component.value = newValue;
            AddComponent(index, component);
        }

        /// <summary>
        /// Swaps in or adds a component pointing at the list.
        /// </summary>
        public void ReplaceCardLevelListener(System.Collections.Generic.List<ICardLevelListener> newValue) {
            var index = CardComponentsLookup.CardLevelListener;
            var component = (CardLevelListenerComponent)CreateComponent(index, typeof(CardLevelListenerComponent));
            component.value = newValue;
            ReplaceComponent(index, component);
        }

        /// <summary>
        /// Detaches the component with its list.
        /// </summary>
        public void RemoveCardLevelListener() {
            RemoveComponent(CardComponentsLookup.CardLevelListener);
        }

        /// <summary>
        /// Adds a subscriber. Example: [E1] plus E2 gives [E1, E2] in the same list object.
        /// </summary>
        public void AddCardLevelListener(ICardLevelListener value) {
            var listeners = hasCardLevelListener
                ? cardLevelListener.value
                : new System.Collections.Generic.List<ICardLevelListener>();
            listeners.Add(value);
            ReplaceCardLevelListener(listeners);
        }

        /// <summary>
        /// Removes one entry. An emptied list removes the component unless false is passed.
        /// </summary>
        public void RemoveCardLevelListener(ICardLevelListener value, bool removeComponentWhenEmpty = true) {
            var listeners = cardLevelListener.value;
            listeners.Remove(value);
            if (removeComponentWhenEmpty && listeners.Count == 0) {
                RemoveCardLevelListener();
            } else {
                ReplaceCardLevelListener(listeners);
            }
        }

        /// <summary>
        /// Returns the component holding the ICardLevelRemovedListener subscribers. Reading it on
        /// an empty slot throws.
        /// </summary>
        public CardLevelRemovedListenerComponent cardLevelRemovedListener { get { return (CardLevelRemovedListenerComponent)GetComponent(CardComponentsLookup.CardLevelRemovedListener); } }
        public bool hasCardLevelRemovedListener { get { return HasComponent(CardComponentsLookup.CardLevelRemovedListener); } }

        /// <summary>
        /// Attaches the list by reference. Throws on a filled slot.
        /// </summary>
        public void AddCardLevelRemovedListener(System.Collections.Generic.List<ICardLevelRemovedListener> newValue) {
            var index = CardComponentsLookup.CardLevelRemovedListener;
            var component = (CardLevelRemovedListenerComponent)CreateComponent(index, typeof(CardLevelRemovedListenerComponent));
            component.value = newValue;
            AddComponent(index, component);
        }

        /// <summary>
        /// Replaces or adds the component holding the given list.
        /// </summary>
        public void ReplaceCardLevelRemovedListener(System.Collections.Generic.List<ICardLevelRemovedListener> newValue) {
            var index = CardComponentsLookup.CardLevelRemovedListener;
            var component = (CardLevelRemovedListenerComponent)CreateComponent(index, typeof(CardLevelRemovedListenerComponent));
            component.value = newValue;
            ReplaceComponent(index, component);
        }

        /// <summary>
        /// Removes the component. Throws if absent.
        /// </summary>
        public void RemoveCardLevelRemovedListener() {
            RemoveComponent(CardComponentsLookup.CardLevelRemovedListener);
        }

        /// <summary>
        /// Appends one subscriber to the current or a new list and notifies through Replace.
        /// </summary>
        public void AddCardLevelRemovedListener(ICardLevelRemovedListener value) {
            var listeners = hasCardLevelRemovedListener
                ? cardLevelRemovedListener.value
                : new System.Collections.Generic.List<ICardLevelRemovedListener>();
            listeners.Add(value);
            ReplaceCardLevelRemovedListener(listeners);
        }

        /// <summary>
        /// Removes the first match and detaches the component once the list is empty under the
        /// default flag.
        /// </summary>
        public void RemoveCardLevelRemovedListener(ICardLevelRemovedListener value, bool removeComponentWhenEmpty = true) {
            var listeners = cardLevelRemovedListener.value;
            listeners.Remove(value);
            if (removeComponentWhenEmpty && listeners.Count == 0) {
                RemoveCardLevelRemovedListener();
            } else {
                ReplaceCardLevelRemovedListener(listeners);
            }
        }

        /// <summary>
        /// Returns the component holding the ICardNewListener subscribers. It throws if none is
        /// attached.
        /// </summary>
        public CardNewListenerComponent cardNewListener { get { return (CardNewListenerComponent)GetComponent(CardComponentsLookup.CardNewListener); } }
        public bool hasCardNewListener { get { return HasComponent(CardComponentsLookup.CardNewListener); } }

        /// <summary>
        /// Attaches the caller's list without copying it. Fails when already present.
        /// </summary>
        public void AddCardNewListener(System.Collections.Generic.List<ICardNewListener> newValue) {
            var index = CardComponentsLookup.CardNewListener;
            var component = (CardNewListenerComponent)CreateComponent(index, typeof(CardNewListenerComponent));
            component.value = newValue;
            AddComponent(index, component);
        }

        /// <summary>
        /// Swaps in or adds a component pointing at the list.
        /// </summary>
        public void ReplaceCardNewListener(System.Collections.Generic.List<ICardNewListener> newValue) {
            var index = CardComponentsLookup.CardNewListener;
            var component = (CardNewListenerComponent)CreateComponent(index, typeof(CardNewListenerComponent));
            component.value = newValue;
            ReplaceComponent(index, component);
        }

        /// <summary>
        /// Detaches the component and all subscribers.
        /// </summary>
        public void RemoveCardNewListener() {
            RemoveComponent(CardComponentsLookup.CardNewListener);
        }

        /// <summary>
        /// Adds a subscriber, creating the list on first use. Duplicates are kept.
        /// </summary>
        public void AddCardNewListener(ICardNewListener value) {
            var listeners = hasCardNewListener
                ? cardNewListener.value
                : new System.Collections.Generic.List<ICardNewListener>();
            listeners.Add(value);
            ReplaceCardNewListener(listeners);
        }

        /// <summary>
        /// Removes one occurrence and either drops the emptied component or writes the list back.
        /// </summary>
        public void RemoveCardNewListener(ICardNewListener value, bool removeComponentWhenEmpty = true) {
            var listeners = cardNewListener.value;
            listeners.Remove(value);
            if (removeComponentWhenEmpty && listeners.Count == 0) {
                RemoveCardNewListener();
            } else {
                ReplaceCardNewListener(listeners);
            }
        }

        /// <summary>
        /// Returns the component holding the ICardNewRemovedListener subscribers. Test the
        /// has-property first.
        /// </summary>
        public CardNewRemovedListenerComponent cardNewRemovedListener { get { return (CardNewRemovedListenerComponent)GetComponent(CardComponentsLookup.CardNewRemovedListener); } }
        public bool hasCardNewRemovedListener { get { return HasComponent(CardComponentsLookup.CardNewRemovedListener); } }

        /// <summary>
        /// Attaches the given list by reference. Throws on a filled slot.
        /// </summary>
        public void AddCardNewRemovedListener(System.Collections.Generic.List<ICardNewRemovedListener> newValue) {
            var index = CardComponentsLookup.CardNewRemovedListener;
            var component = (CardNewRemovedListenerComponent)CreateComponent(index, typeof(CardNewRemovedListenerComponent));
            component.value = newValue;
            AddComponent(index, component);
        }

        /// <summary>
        /// Replaces or adds the component pointing at the list.
        /// </summary>
        public void ReplaceCardNewRemovedListener(System.Collections.Generic.List<ICardNewRemovedListener> newValue) {
            var index = CardComponentsLookup.CardNewRemovedListener;
            var component = (CardNewRemovedListenerComponent)CreateComponent(index, typeof(CardNewRemovedListenerComponent));
            component.value = newValue;
            ReplaceComponent(index, component);
        }

        /// <summary>
        /// Removes the component with its list.
        /// </summary>
        public void RemoveCardNewRemovedListener() {
            RemoveComponent(CardComponentsLookup.CardNewRemovedListener);
        }

        /// <summary>
        /// Appends a subscriber and writes the list back through Replace.
        /// </summary>
        public void AddCardNewRemovedListener(ICardNewRemovedListener value) {
            var listeners = hasCardNewRemovedListener
                ? cardNewRemovedListener.value
                : new System.Collections.Generic.List<ICardNewRemovedListener>();
            listeners.Add(value);
            ReplaceCardNewRemovedListener(listeners);
        }

        /// <summary>
        /// Removes the first match. With the default flag, an empty result detaches the component.
        /// </summary>
        public void RemoveCardNewRemovedListener(ICardNewRemovedListener value, bool removeComponentWhenEmpty = true) {
            var listeners = cardNewRemovedListener.value;
            listeners.Remove(value);
            if (removeComponentWhenEmpty && listeners.Count == 0) {
                RemoveCardNewRemovedListener();
            } else {
                ReplaceCardNewRemovedListener(listeners);
            }
        }

        /// <summary>
        /// Returns the component holding the ICardParentListener subscribers. It throws when
        /// absent.
        /// </summary>
        public CardParentListenerComponent cardParentListener { get { return (CardParentListenerComponent)GetComponent(CardComponentsLookup.CardParentListener); } }
        public bool hasCardParentListener { get { return HasComponent(CardComponentsLookup.CardParentListener); } }

        /// <summary>
        /// Attaches the caller's list with no copy. Fails if already attached.
        /// </summary>
        public void AddCardParentListener(System.Collections.Generic.List<ICardParentListener> newValue) {
            var index = CardComponentsLookup.CardParentListener;
            var component = (CardParentListenerComponent)CreateComponent(index, typeof(CardParentListenerComponent));
            component.value = newValue;
            AddComponent(index, component);
        }

        /// <summary>
        /// Swaps in or adds a component pointing at the given list.
        /// </summary>
        public void ReplaceCardParentListener(System.Collections.Generic.List<ICardParentListener> newValue) {
            var index = CardComponentsLookup.CardParentListener;
            var component = (CardParentListenerComponent)CreateComponent(index, typeof(CardParentListenerComponent));
            component.value = newValue;
            ReplaceComponent(index, component);
        }

        /// <summary>
        /// Detaches the component and its subscribers.
        /// </summary>
        public void RemoveCardParentListener() {
            RemoveComponent(CardComponentsLookup.CardParentListener);
        }

        /// <summary>
        /// Adds one subscriber. Example: [] plus F gives [F], attached through Replace.
        /// </summary>
        public void AddCardParentListener(ICardParentListener value) {
            var listeners = hasCardParentListener
                ? cardParentListener.value
                : new System.Collections.Generic.List<ICardParentListener>();
            listeners.Add(value);
            ReplaceCardParentListener(listeners);
        }

        /// <summary>
        /// Removes one entry and drops the component when nothing remains, unless false is passed.
        /// </summary>
        public void RemoveCardParentListener(ICardParentListener value, bool removeComponentWhenEmpty = true) {
            var listeners = cardParentListener.value;
            listeners.Remove(value);
            if (removeComponentWhenEmpty && listeners.Count == 0) {
                RemoveCardParentListener();
            } else {
                ReplaceCardParentListener(listeners);
            }
        }

        /// <summary>
        /// Returns the component holding the ICardPointTargetListener subscribers. Reading it on an
        /// empty slot throws.
        /// </summary>
        public CardPointTargetListenerComponent cardPointTargetListener { get { return (CardPointTargetListenerComponent)GetComponent(CardComponentsLookup.CardPointTargetListener); } }
        public bool hasCardPointTargetListener { get { return HasComponent(CardComponentsLookup.CardPointTargetListener); } }

        /// <summary>
        /// Attaches the list by reference. Throws when the slot is filled.
        /// </summary>
        public void AddCardPointTargetListener(System.Collections.Generic.List<ICardPointTargetListener> newValue) {
            var index = CardComponentsLookup.CardPointTargetListener;
            var component = (CardPointTargetListenerComponent)CreateComponent(index, typeof(CardPointTargetListenerComponent));
            component.value = newValue;
            AddComponent(index, component);
        }

        /// <summary>
        /// Replaces or adds the component holding the given list.
        /// </summary>
        public void ReplaceCardPointTargetListener(System.Collections.Generic.List<ICardPointTargetListener> newValue) {
            var index = CardComponentsLookup.CardPointTargetListener;
            var component = (CardPointTargetListenerComponent)CreateComponent(index, typeof(CardPointTargetListenerComponent));
            component.value = newValue;
            ReplaceComponent(index, component);
        }

        /// <summary>
        /// Removes the component. Throws if absent.
        /// </summary>
        public void RemoveCardPointTargetListener() {
            RemoveComponent(CardComponentsLookup.CardPointTargetListener);
        }

        /// <summary>
        /// Appends a subscriber to the current or a new list and notifies through Replace.
        /// </summary>
        public void AddCardPointTargetListener(ICardPointTargetListener value) {
            var listeners = hasCardPointTargetListener
                ? cardPointTargetListener.value
                : new System.Collections.Generic.List<ICardPointTargetListener>();
            listeners.Add(value);
            ReplaceCardPointTargetListener(listeners);
        }

        /// <summary>
        /// Removes the first occurrence and detaches the emptied component under the default flag.
        /// </summary>
        public void RemoveCardPointTargetListener(ICardPointTargetListener value, bool removeComponentWhenEmpty = true) {
            var listeners = cardPointTargetListener.value;
            listeners.Remove(value);
            if (removeComponentWhenEmpty && listeners.Count == 0) {
                RemoveCardPointTargetListener();
            } else {
                ReplaceCardPointTargetListener(listeners);
            }
        }

        /// <summary>
        /// Returns the component holding the ICardPointTargetRemovedListener subscribers. It throws
        /// if none is attached.
        /// </summary>
        public CardPointTargetRemovedListenerComponent cardPointTargetRemovedListener { get { return (CardPointTargetRemovedListenerComponent)GetComponent(CardComponentsLookup.CardPointTargetRemovedListener); } }
        public bool hasCardPointTargetRemovedListener { get { return HasComponent(CardComponentsLookup.CardPointTargetRemovedListener); } }

        /// <summary>
        /// Attaches the given list without copying it. Fails when already present.
        /// </summary>
        public void AddCardPointTargetRemovedListener(System.Collections.Generic.List<ICardPointTargetRemovedListener> newValue) {
            var index = CardComponentsLookup.CardPointTargetRemovedListener;
            var component = (CardPointTargetRemovedListenerComponent)CreateComponent(index, typeof(CardPointTargetRemovedListenerComponent));
            component.value = newValue;
            AddComponent(index, component);
        }

        /// <summary>
        /// Swaps in or adds a component pointing at the list.
        /// </summary>
        public void ReplaceCardPointTargetRemovedListener(System.Collections.Generic.List<ICardPointTargetRemovedListener> newValue) {
            var index = CardComponentsLookup.CardPointTargetRemovedListener;
            var component = (CardPointTargetRemovedListenerComponent)CreateComponent(index, typeof(CardPointTargetRemovedListenerComponent));
            component.value = newValue;
            ReplaceComponent(index, component);
        }

        /// <summary>
        /// Detaches the component with its list.
        /// </summary>
        public void RemoveCardPointTargetRemovedListener() {
            RemoveComponent(CardComponentsLookup.CardPointTargetRemovedListener);
        }

        /// <summary>
        /// Adds a subscriber, building the list on first use, and writes it back.
        /// </summary>
        public void AddCardPointTargetRemovedListener(ICardPointTargetRemovedListener value) {
            var listeners = hasCardPointTargetRemovedListener
                ? cardPointTargetRemovedListener.value
                : new System.Collections.Generic.List<ICardPointTargetRemovedListener>();
            listeners.Add(value);
            ReplaceCardPointTargetRemovedListener(listeners);
        }

        /// <summary>
        /// Removes one entry. An emptied list removes the component unless false is passed.
        /// </summary>
        public void RemoveCardPointTargetRemovedListener(ICardPointTargetRemovedListener value, bool removeComponentWhenEmpty = true) {
            var listeners = cardPointTargetRemovedListener.value;
            listeners.Remove(value);
            if (removeComponentWhenEmpty && listeners.Count == 0) {
                RemoveCardPointTargetRemovedListener();
            } else {
                ReplaceCardPointTargetRemovedListener(listeners);
            }
        }

        /// <summary>
        /// Returns the component holding the ICardPositionListener subscribers. Test the
        /// has-property first.
        /// </summary>
        public CardPositionListenerComponent cardPositionListener { get { return (CardPositionListenerComponent)GetComponent(CardComponentsLookup.CardPositionListener); } }
        public bool hasCardPositionListener { get { return HasComponent(CardComponentsLookup.CardPositionListener); } }

        /// <summary>
        /// Attaches the caller's list by reference. Throws on a filled slot.
        /// </summary>
        public void AddCardPositionListener(System.Collections.Generic.List<ICardPositionListener> newValue) {
            var index = CardComponentsLookup.CardPositionListener;
            var component = (CardPositionListenerComponent)CreateComponent(index, typeof(CardPositionListenerComponent));
            component.value = newValue;
            AddComponent(index, component);
        }

        /// <summary>
        /// Replaces or adds the component pointing at the list.
        /// </summary>
        public void ReplaceCardPositionListener(System.Collections.Generic.List<ICardPositionListener> newValue) {
            var index = CardComponentsLookup.CardPositionListener;
            var component = (CardPositionListenerComponent)CreateComponent(index, typeof(CardPositionListenerComponent));
            component.value = newValue;
            ReplaceComponent(index, component);
        }

        /// <summary>
        /// Removes the component and its subscribers.
        /// </summary>
        public void RemoveCardPositionListener() {
            RemoveComponent(CardComponentsLookup.CardPositionListener);
        }

        /// <summary>
        /// Appends one subscriber. Example: [O1] plus O2 gives [O1, O2].
        /// </summary>
        public void AddCardPositionListener(ICardPositionListener value) {
            var listeners = hasCardPositionListener
                ? cardPositionListener.value
                : new System.Collections.Generic.List<ICardPositionListener>();
            listeners.Add(value);
            ReplaceCardPositionListener(listeners);
        }

        /// <summary>
        /// Removes the first match and drops the component once the list is empty under the default
        /// flag.
        /// </summary>
        public void RemoveCardPositionListener(ICardPositionListener value, bool removeComponentWhenEmpty = true) {
            var listeners = cardPositionListener.value;
            listeners.Remove(value);
            if (removeComponentWhenEmpty && listeners.Count == 0) {
                RemoveCardPositionListener();
            } else {
                ReplaceCardPositionListener(listeners);
            }
        }

        /// <summary>
        /// Returns the component holding the ICardQuantityListener subscribers. It throws when
        /// absent.
        /// </summary>
        public CardQuantityListenerComponent cardQuantityListener { get { return (CardQuantityListenerComponent)GetComponent(CardComponentsLookup.CardQuantityListener); } }
        public bool hasCardQuantityListener { get { return HasComponent(CardComponentsLookup.CardQuantityListener); } }

        /// <summary>
        /// Attaches the given list with no copy. Fails if one is already attached.
        /// </summary>
        public void AddCardQuantityListener(System.Collections.Generic.List<ICardQuantityListener> newValue) {
            var index = CardComponentsLookup.CardQuantityListener;
            var component = (CardQuantityListenerComponent)CreateComponent(index, typeof(CardQuantityListenerComponent));
            component.value = newValue;
            AddComponent(index, component);
        }

        /// <summary>
        /// Swaps in or adds a component pointing at the list.
        /// </summary>
        public void ReplaceCardQuantityListener(System.Collections.Generic.List<ICardQuantityListener> newValue) {
            var index = CardComponentsLookup.CardQuantityListener;
            var component = (CardQuantityListenerComponent)CreateComponent(index, typeof(CardQuantityListenerComponent));
            component.value = newValue;
            ReplaceComponent(index, component);
        }

        /// <summary>
        /// Detaches the component with its list.
        /// </summary>
        public void RemoveCardQuantityListener() {
            RemoveComponent(CardComponentsLookup.CardQuantityListener);
        }

        /// <summary>
        /// Adds a subscriber to the current or a new list and writes it back through Replace.
        /// </summary>
        public void AddCardQuantityListener(ICardQuantityListener value) {
            var listeners = hasCardQuantityListener
                ? cardQuantityListener.value
                : new System.Collections.Generic.List<ICardQuantityListener>();
            listeners.Add(value);
            ReplaceCardQuantityListener(listeners);
        }

        /// <summary>
        /// Removes one occurrence and either detaches the emptied component or writes the list
        /// back.
        /// </summary>
        public void RemoveCardQuantityListener(ICardQuantityListener value, bool removeComponentWhenEmpty = true) {
            var listeners = cardQuantityListener.value;
            listeners.Remove(value);
            if (removeComponentWhenEmpty && listeners.Count == 0) {
                RemoveCardQuantityListener();
            } else {
                ReplaceCardQuantityListener(listeners);
            }
        }

        /// <summary>
        /// Returns the component holding the ICardUiHandlerListener subscribers. Reading it on an
        /// empty slot throws.
        /// </summary>
        public CardUiHandlerListenerComponent cardUiHandlerListener { get { return (CardUiHandlerListenerComponent)GetComponent(CardComponentsLookup.CardUiHandlerListener); } }
        public bool hasCardUiHandlerListener { get { return HasComponent(CardComponentsLookup.CardUiHandlerListener); } }

        /// <summary>
        /// Attaches the caller's list by reference. Throws on a filled slot.
        /// </summary>
        public void AddCardUiHandlerListener(System.Collections.Generic.List<ICardUiHandlerListener> newValue) {
            var index = CardComponentsLookup.CardUiHandlerListener;
            var component = (CardUiHandlerListenerComponent)CreateComponent(index, typeof(CardUiHandlerListenerComponent));
            component.value = newValue;
            AddComponent(index, component);
        }

        /// <summary>
        /// Replaces or adds the component holding the given list.
        /// </summary>
        public void ReplaceCardUiHandlerListener(System.Collections.Generic.List<ICardUiHandlerListener> newValue) {
            var index = CardComponentsLookup.CardUiHandlerListener;
            var component = (CardUiHandlerListenerComponent)CreateComponent(index, typeof(CardUiHandlerListenerComponent));
            component.value = newValue;
            ReplaceComponent(index, component);
        }

        /// <summary>
        /// Removes the component and its subscribers.
        /// </summary>
        public void RemoveCardUiHandlerListener() {
            RemoveComponent(CardComponentsLookup.CardUiHandlerListener);
        }

        /// <summary>
        /// Appends a subscriber, creating the list when absent. Duplicates are kept.
        /// </summary>
        public void AddCardUiHandlerListener(ICardUiHandlerListener value) {
            var listeners = hasCardUiHandlerListener
                ? cardUiHandlerListener.value
                : new System.Collections.Generic.List<ICardUiHandlerListener>();
            listeners.Add(value);
            ReplaceCardUiHandlerListener(listeners);
        }

        /// <summary>
        /// Removes the first match. With the default flag, an empty list detaches the component.
        /// </summary>
        public void RemoveCardUiHandlerListener(ICardUiHandlerListener value, bool removeComponentWhenEmpty = true) {
            var listeners = cardUiHandlerListener.value;
            listeners.Remove(value);
            if (removeComponentWhenEmpty && listeners.Count == 0) {
                RemoveCardUiHandlerListener();
            } else {
                ReplaceCardUiHandlerListener(listeners);
            }
        }

        /// <summary>
        /// Shared fallback instance for the ClassEnergyReduced flag, taken only when that slot's
        /// pool is empty.
        /// </summary>
        static readonly ClassEnergyReducedComponent classEnergyReducedComponent = new ClassEnergyReducedComponent();

        /// <summary>
        /// True while the ClassEnergyReduced slot is filled. Setting it to its current value does
        /// nothing, so repeated sets neither throw nor raise events.
        /// </summary>
        public bool isClassEnergyReduced {
            get { return HasComponent(CardComponentsLookup.ClassEnergyReduced); }
            set {
                if (value != isClassEnergyReduced) {
                    var index = CardComponentsLookup.ClassEnergyReduced;
                    if (value) {
                        var componentPool = GetComponentPool(index);
                        var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : classEnergyReducedComponent;

                        AddComponent(index, component);
                    } else {
                        RemoveComponent(index);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the component holding the IClassEnergyReducedListener subscribers. It throws if
        /// none is attached.
        /// </summary>
        public ClassEnergyReducedListenerComponent classEnergyReducedListener { get { return (ClassEnergyReducedListenerComponent)GetComponent(CardComponentsLookup.ClassEnergyReducedListener); } }
        public bool hasClassEnergyReducedListener { get { return HasComponent(CardComponentsLookup.ClassEnergyReducedListener); } }

        /// <summary>
        /// Attaches the given list without copying it. Fails when already present.
        /// </summary>
        public void AddClassEnergyReducedListener(System.Collections.Generic.List<IClassEnergyReducedListener> newValue) {
            var index = CardComponentsLookup.ClassEnergyReducedListener;
            var component = (ClassEnergyReducedListenerComponent)CreateComponent(index, typeof(ClassEnergyReducedListenerComponent));
            component.value = newValue;
            AddComponent(index, component);
        }

        /// <summary>
        /// Swaps in or adds a component pointing at the list.
        /// </summary>
        public void ReplaceClassEnergyReducedListener(System.Collections.Generic.List<IClassEnergyReducedListener> newValue) {
            var index = CardComponentsLookup.ClassEnergyReducedListener;
            var component = (ClassEnergyReducedListenerComponent)CreateComponent(index, typeof(ClassEnergyReducedListenerComponent));
            component.value = newValue;
            ReplaceComponent(index, component);
        }

        /// <summary>
        /// Detaches the component with its list.
        /// </summary>
        public void RemoveClassEnergyReducedListener() {
            RemoveComponent(CardComponentsLookup.ClassEnergyReducedListener);
        }

        /// <summary>
        /// Adds one subscriber and notifies through Replace. Example: [] plus Z gives [Z].
        /// </summary>
        public void AddClassEnergyReducedListener(IClassEnergyReducedListener value) {
            var listeners = hasClassEnergyReducedListener
                ? classEnergyReducedListener.value
                : new System.Collections.Generic.List<IClassEnergyReducedListener>();
            listeners.Add(value);
            ReplaceClassEnergyReducedListener(listeners);
        }

        /// <summary>
        /// Removes one entry and drops the emptied component unless false is passed.
        /// </summary>
        public void RemoveClassEnergyReducedListener(IClassEnergyReducedListener value, bool removeComponentWhenEmpty = true) {
            var listeners = classEnergyReducedListener.value;
            listeners.Remove(value);
            if (removeComponentWhenEmpty && listeners.Count == 0) {
                RemoveClassEnergyReducedListener();
            } else {
                ReplaceClassEnergyReducedListener(listeners);
            }
        }

        /// <summary>
        /// Returns the component holding the IClassEnergyReducedRemovedListener subscribers. Test
        /// the has-property first.
        /// </summary>
        public ClassEnergyReducedRemovedListenerComponent classEnergyReducedRemovedListener { get { return (ClassEnergyReducedRemovedListenerComponent)GetComponent(CardComponentsLookup.ClassEnergyReducedRemovedListener); } }
        public bool hasClassEnergyReducedRemovedListener { get { return HasComponent(CardComponentsLookup.ClassEnergyReducedRemovedListener); } }

        /// <summary>
        /// Attaches the caller's list by reference. Throws on a filled slot.
        /// </summary>
        public void AddClassEnergyReducedRemovedListener(System.Collections.Generic.List<IClassEnergyReducedRemovedListener> newValue) {
            var index = CardComponentsLookup.ClassEnergyReducedRemovedListener;
            var component = (ClassEnergyReducedRemovedListenerComponent)CreateComponent(index, typeof(ClassEnergyReducedRemovedListenerComponent));
            component.value = newValue;
            AddComponent(index, component);
        }

        /// <summary>
        /// Replaces or adds the component pointing at the given list.
        /// </summary>
        public void ReplaceClassEnergyReducedRemovedListener(System.Collections.Generic.List<IClassEnergyReducedRemovedListener> newValue) {
            var index = CardComponentsLookup.ClassEnergyReducedRemovedListener;
            var component = (ClassEnergyReducedRemovedListenerComponent)CreateComponent(index, typeof(ClassEnergyReducedRemovedListenerComponent));
            component.value = newValue;
            ReplaceComponent(index, component);
        }

        /// <summary>
        /// Removes the component and its subscribers.
        /// </summary>
        public void RemoveClassEnergyReducedRemovedListener() {
            RemoveComponent(CardComponentsLookup.ClassEnergyReducedRemovedListener);
        }

        /// <summary>
        /// Appends a subscriber to the current or a new list and writes it back.
        /// </summary>
        public void AddClassEnergyReducedRemovedListener(IClassEnergyReducedRemovedListener value) {
            var listeners = hasClassEnergyReducedRemovedListener
                ? classEnergyReducedRemovedListener.value
                : new System.Collections.Generic.List<IClassEnergyReducedRemovedListener>();
            listeners.Add(value);
            ReplaceClassEnergyReducedRemovedListener(listeners);
        }

        /// <summary>
        /// Removes the first occurrence and detaches the component once the list is empty under the
        /// default flag.
        /// </summary>
        public void RemoveClassEnergyReducedRemovedListener(IClassEnergyReducedRemovedListener value, bool removeComponentWhenEmpty = true) {
            var listeners = classEnergyReducedRemovedListener.value;
            listeners.Remove(value);
            if (removeComponentWhenEmpty && listeners.Count == 0) {
                RemoveClassEnergyReducedRemovedListener();
            } else {
                ReplaceClassEnergyReducedRemovedListener(listeners);
            }
        }

        /// <summary>
        /// Shared fallback instance for the Destroyed flag, used when that slot's pool is empty.
        /// </summary>
        static readonly DestroyedComponent destroyedComponent = new DestroyedComponent();

        /// <summary>
        /// True while the Destroyed slot is filled. Setting it true only attaches a component and
        /// does not remove the entity from its context, so any teardown depends on whatever reacts
        /// to the flag.
        /// </summary>
        public bool isDestroyed {
            get { return HasComponent(CardComponentsLookup.Destroyed); }
            set {
                if (value != isDestroyed) {
                    var index = CardComponentsLookup.Destroyed;
                    if (value) {
                        var componentPool = GetComponentPool(index);
                        var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : destroyedComponent;

                        AddComponent(index, component);
                    } else {
                        RemoveComponent(index);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the Energy component. It throws when absent.
        /// </summary>
        public EnergyComponent energy { get { return (EnergyComponent)GetComponent(CardComponentsLookup.Energy); } }
        public bool hasEnergy { get { return HasComponent(CardComponentsLookup.Energy); } }

        /// <summary>
        /// Attaches an Energy value. The float is stored as given, with no clamping of negative or
        /// very large values. Throws if Energy is already attached.
        /// </summary>
        public void AddEnergy(float newValue) {
            var index = CardComponentsLookup.Energy;
            var component = (EnergyComponent)CreateComponent(index, typeof(EnergyComponent));
            component.value = newValue;
            AddComponent(index, component);
        }

        /// <summary>
        /// Swaps in a new Energy value, for example 10 replaced by 7.5, or adds one when missing.
        /// Observers receive both components.
        /// </summary>
        public void ReplaceEnergy(float newValue) {
            var index = CardComponentsLookup.Energy;
            var component = (EnergyComponent)CreateComponent(index, typeof(EnergyComponent));
            component.value = newValue;
            ReplaceComponent(index, component);
        }

        /// <summary>
        /// Detaches Energy and pools the component. Throws if absent.
        /// </summary>
        public void RemoveEnergy() {
            RemoveComponent(CardComponentsLookup.Energy);
        }

        /// <summary>
        /// Returns the component holding the IEnergyListener subscribers. Reading it on an empty
        /// slot throws.
        /// </summary>
        public EnergyListenerComponent energyListener { get { return (EnergyListenerComponent)GetComponent(CardComponentsLookup.EnergyListener); } }
        public bool hasEnergyListener { get { return HasComponent(CardComponentsLookup.EnergyListener); } }

        /// <summary>
        /// Attaches the given list by reference. Fails if already attached.
        /// </summary>
        public void AddEnergyListener(System.Collections.Generic.List<IEnergyListener> newValue) {
            var index = CardComponentsLookup.EnergyListener;
            var component = (EnergyListenerComponent)CreateComponent(index, typeof(EnergyListenerComponent));
            component.value = newValue;
            AddComponent(index, component);
        }

        /// <summary>
        /// Replaces or adds the component holding the list.
        /// </summary>
        public void ReplaceEnergyListener(System.Collections.Generic.List<IEnergyListener> newValue) {
            var index = CardComponentsLookup.EnergyListener;
            var component = (EnergyListenerComponent)CreateComponent(index, typeof(EnergyListenerComponent));
            component.value = newValue;
            ReplaceComponent(index, component);
        }

        /// <summary>
        /// Removes the component with its list.
        /// </summary>
        public void RemoveEnergyListener() {
            RemoveComponent(CardComponentsLookup.EnergyListener);
        }

        /// <summary>
        /// Adds a subscriber, creating the list on first use, and notifies through Replace.
        /// </summary>
        public void AddEnergyListener(IEnergyListener value) {
            var listeners = hasEnergyListener
                ? energyListener.value
                : new System.Collections.Generic.List<IEnergyListener>();
            listeners.Add(value);
            ReplaceEnergyListener(listeners);
        }

        /// <summary>
        /// Removes one occurrence and drops the component when nothing remains under the default
        /// flag.
        /// </summary>
        public void RemoveEnergyListener(IEnergyListener value, bool removeComponentWhenEmpty = true) {
            var listeners = energyListener.value;
            listeners.Remove(value);
            if (removeComponentWhenEmpty && listeners.Count == 0) {
                RemoveEnergyListener();
            } else {
                ReplaceEnergyListener(listeners);
            }
        }

        /// <summary>
        /// Returns the Handler component, whose value is a CarEntity. It throws when none is
        /// attached.
        /// </summary>
        public HandlerComponent handler { get { return (HandlerComponent)GetComponent(CardComponentsLookup.Handler); } }
        public bool hasHandler { get { return HasComponent(CardComponentsLookup.Handler); } }

        /// <summary>
        /// Attaches a reference to the given CarEntity. No null check is made. Throws on a filled
        /// slot.
        /// </summary>
        public void AddHandler(CarEntity newValue) {
            var index = CardComponentsLookup.Handler;
            var component = (HandlerComponent)CreateComponent(index, typeof(HandlerComponent));
            component.value = newValue;
            AddComponent(index, component);
        }

        /// <summary>
        /// Swaps in a Handler pointing at the new CarEntity, or adds one if missing.
        /// </summary>
        public void ReplaceHandler(CarEntity newValue) {
            var index = CardComponentsLookup.Handler;
            var component = (HandlerComponent)CreateComponent(index, typeof(HandlerComponent));
            component.value = newValue;
            ReplaceComponent(index, component);
        }

        /// <summary>
        /// Detaches Handler. Throws if absent.
        /// </summary>
        public void RemoveHandler() {
            RemoveComponent(CardComponentsLookup.Handler);
        }

        /// <summary>
        /// Returns the Level component. It throws when none is attached.
        /// </summary>
        public LevelComponent level { get { return (LevelComponent)GetComponent(CardComponentsLookup.Level); } }
        public bool hasLevel { get { return HasComponent(CardComponentsLookup.Level); } }

        /// <summary>
        /// Attaches a Level with the given integer. No range is checked. Fails if a level is
        /// already set.
        /// </summary>
        public void AddLevel(int newValue) {
            var index = CardComponentsLookup.Level;
            var component = (LevelComponent)CreateComponent(index, typeof(LevelComponent));
            component.value = newValue;
            AddComponent(index, component);
        }

        /// <summary>
        /// Swaps in a new level, for example 1 replaced by 2, or adds one when absent. The old
        /// instance returns to the pool.
        /// </summary>
        public void ReplaceLevel(int newValue) {
            var index = CardComponentsLookup.Level;
            var component = (LevelComponent)CreateComponent(index, typeof(LevelComponent));
            component.value = newValue;
            ReplaceComponent(index, component);
        }

        /// <summary>
        /// Detaches Level. Throws if it is not attached.
        /// </summary>
        public void RemoveLevel() {
            RemoveComponent(CardComponentsLookup.Level);
        }

        public LockComponent @lock { get { return (LockComponent)GetComponent(CardComponentsLookup.Lock); } }
        public bool hasLock { get { return HasComponent(CardComponentsLookup.Lock); } }

        /// <summary>
        /// Attaches a Lock component holding the ready-to-unlock state. Throws if the card already
        /// has one.
        /// </summary>
        public void AddLock(bool newIsReadyToUnlock) {
            var index = CardComponentsLookup.Lock;
            var component = (LockComponent)CreateComponent(index, typeof(LockComponent));
            component.isReadyToUnlock = newIsReadyToUnlock;
            AddComponent(index, component);
        }

        /// <summary>
        /// Swaps in a Lock with the new ready state, for example false replaced by true, or adds
        /// one when missing. A replaced event fires even if the bool is unchanged.
        /// </summary>
        public void ReplaceLock(bool newIsReadyToUnlock) {
            var index = CardComponentsLookup.Lock;
            var component = (LockComponent)CreateComponent(index, typeof(LockComponent));
            component.isReadyToUnlock = newIsReadyToUnlock;
            ReplaceComponent(index, component);
        }

        /// <summary>
        /// Detaches Lock. Throws when absent.
        /// </summary>
        public void RemoveLock() {
            RemoveComponent(CardComponentsLookup.Lock);
        }

        /// <summary>
        /// Returns the component holding the ILockListener subscribers. Test hasLockListener first.
        /// </summary>
        public LockListenerComponent lockListener { get { return (LockListenerComponent)GetComponent(CardComponentsLookup.LockListener); } }
        public bool hasLockListener { get { return HasComponent(CardComponentsLookup.LockListener); } }

        /// <summary>
        /// Attaches the caller's list without copying it. Fails on a filled slot.
        /// </summary>
        public void AddLockListener(System.Collections.Generic.List<ILockListener> newValue) {
            var index = CardComponentsLookup.LockListener;
            var component = (LockListenerComponent)CreateComponent(index, typeof(LockListenerComponent));
            component.value = newValue;
            AddComponent(index, component);
        }

        /// <summary>
        /// Replaces or adds the component pointing at the list.
        /// </summary>
        public void ReplaceLockListener(System.Collections.Generic.List<ILockListener> newValue) {
            var index = CardComponentsLookup.LockListener;
            var component = (LockListenerComponent)CreateComponent(index, typeof(LockListenerComponent));
            component.value = newValue;
            ReplaceComponent(index, component);
        }

        /// <summary>
        /// Removes the component and its subscribers.
        /// </summary>
        public void RemoveLockListener() {
            RemoveComponent(CardComponentsLookup.LockListener);
        }

        /// <summary>
        /// Appends one subscriber and writes the list back. Example: [] plus Y gives [Y].
        /// </summary>
        public void AddLockListener(ILockListener value) {
            var listeners = hasLockListener
                ? lockListener.value
                : new System.Collections.Generic.List<ILockListener>();
            listeners.Add(value);
            ReplaceLockListener(listeners);
        }

        /// <summary>
        /// Removes the first match and detaches the emptied component unless false is passed.
        /// </summary>
        public void RemoveLockListener(ILockListener value, bool removeComponentWhenEmpty = true) {
            var listeners = lockListener.value;
            listeners.Remove(value);
            if (removeComponentWhenEmpty && listeners.Count == 0) {
                RemoveLockListener();
            } else {
                ReplaceLockListener(listeners);
            }
        }

        /// <summary>
        /// Returns the LockNumber component. It throws when absent.
        /// </summary>
        public LockNumberComponent lockNumber { get { return (LockNumberComponent)GetComponent(CardComponentsLookup.LockNumber); } }
        public bool hasLockNumber { get { return HasComponent(CardComponentsLookup.LockNumber); } }

        /// <summary>
        /// Attaches a LockNumber integer. Nothing here relates it to the Lock component or checks
        /// its range. Throws if already attached.
        /// </summary>
        public void AddLockNumber(int newValue) {
            var index = CardComponentsLookup.LockNumber;
            var component = (LockNumberComponent)CreateComponent(index, typeof(LockNumberComponent));
            component.value = newValue;
            AddComponent(index, component);
        }

        /// <summary>
        /// Swaps in a new LockNumber, or adds one when missing. The previous instance is pooled.
        /// </summary>
        public void ReplaceLockNumber(int newValue) {
            var index = CardComponentsLookup.LockNumber;
            var component = (LockNumberComponent)CreateComponent(index, typeof(LockNumberComponent));
            component.value = newValue;
            ReplaceComponent(index, component);
        }

        /// <summary>
        /// Detaches LockNumber. Throws if absent.
        /// </summary>
        public void RemoveLockNumber() {
            RemoveComponent(CardComponentsLookup.LockNumber);
        }

        /// <summary>
        /// Returns the component holding the ILockNumberListener subscribers. Reading it on an
        /// empty slot throws.
        /// </summary>
        public LockNumberListenerComponent lockNumberListener { get { return (LockNumberListenerComponent)GetComponent(CardComponentsLookup.LockNumberListener); } }
        public bool hasLockNumberListener { get { return HasComponent(CardComponentsLookup.LockNumberListener); } }

        /// <summary>
        /// Attaches the given list by reference. Throws when already present.
        /// </summary>
        public void AddLockNumberListener(System.Collections.Generic.List<ILockNumberListener> newValue) {
            var index = CardComponentsLookup.LockNumberListener;
            var component = (LockNumberListenerComponent)CreateComponent(index, typeof(LockNumberListenerComponent));
            component.value = newValue;
            AddComponent(index, component);
        }

        /// <summary>
        /// Swaps in or adds a component pointing at the list.
        /// </summary>
        public void ReplaceLockNumberListener(System.Collections.Generic.List<ILockNumberListener> newValue) {
            var index = CardComponentsLookup.LockNumberListener;
            var component = (LockNumberListenerComponent)CreateComponent(index, typeof(LockNumberListenerComponent));
            component.value = newValue;
            ReplaceComponent(index, component);
        }

        /// <summary>
        /// Detaches the component with its list.
        /// </summary>
        public void RemoveLockNumberListener() {
            RemoveComponent(CardComponentsLookup.LockNumberListener);
        }

        /// <summary>
        /// Adds a subscriber to the current or a new list and notifies through Replace.
        /// </summary>
        public void AddLockNumberListener(ILockNumberListener value) {
            var listeners = hasLockNumberListener
                ? lockNumberListener.value
                : new System.Collections.Generic.List<ILockNumberListener>();
            listeners.Add(value);
            ReplaceLockNumberListener(listeners);
        }

        /// <summary>
        /// Removes one entry. An emptied list removes the component under the default flag.
        /// </summary>
        public void RemoveLockNumberListener(ILockNumberListener value, bool removeComponentWhenEmpty = true) {
            var listeners = lockNumberListener.value;
            listeners.Remove(value);
            if (removeComponentWhenEmpty && listeners.Count == 0) {
                RemoveLockNumberListener();
            } else {
                ReplaceLockNumberListener(listeners);
            }
        }

        /// <summary>
        /// Returns the component holding the ILockRemovedListener subscribers. It throws if none is
        /// attached.
        /// </summary>
        public LockRemovedListenerComponent lockRemovedListener { get { return (LockRemovedListenerComponent)GetComponent(CardComponentsLookup.LockRemovedListener); } }
        public bool hasLockRemovedListener { get { return HasComponent(CardComponentsLookup.LockRemovedListener); } }

        /// <summary>
        /// Attaches the caller's list with no copy. Fails on a filled slot.
        /// </summary>
        public void AddLockRemovedListener(System.Collections.Generic.List<ILockRemovedListener> newValue) {
            var index = CardComponentsLookup.LockRemovedListener;
            var component = (LockRemovedListenerComponent)CreateComponent(index, typeof(LockRemovedListenerComponent));
            component.value = newValue;
            AddComponent(index, component);
        }

        /// <summary>
        /// Replaces or adds the component holding the given list.
        /// </summary>
        public void ReplaceLockRemovedListener(System.Collections.Generic.List<ILockRemovedListener> newValue) {
            var index = CardComponentsLookup.LockRemovedListener;
            var component = (LockRemovedListenerComponent)CreateComponent(index, typeof(LockRemovedListenerComponent));
            component.value = newValue;
            ReplaceComponent(index, component);
        }

        /// <summary>
        /// Removes the component and all its subscribers.
        /// </summary>
        public void RemoveLockRemovedListener() {
            RemoveComponent(CardComponentsLookup.LockRemovedListener);
        }

        /// <summary>
        /// Appends a subscriber, creating the list when absent, and writes it back.
        /// </summary>
        public void AddLockRemovedListener(ILockRemovedListener value) {
            var listeners = hasLockRemovedListener
                ? lockRemovedListener.value
                : new System.Collections.Generic.List<ILockRemovedListener>();
            listeners.Add(value);
            ReplaceLockRemovedListener(listeners);
        }

        /// <summary>
        /// Removes the first occurrence and detaches the component once the list is empty, unless
        /// false is passed.
        /// </summary>
        public void RemoveLockRemovedListener(ILockRemovedListener value, bool removeComponentWhenEmpty = true) {
            var listeners = lockRemovedListener.value;
            listeners.Remove(value);
            if (removeComponentWhenEmpty && listeners.Count == 0) {
                RemoveLockRemovedListener();
            } else {
                ReplaceLockRemovedListener(listeners);
            }
        }

        /// <summary>
        /// Shared fallback instance for the New flag, used only when that slot's pool is empty.
        /// </summary>
        static readonly NewComponent newComponent = new NewComponent();

        /// <summary>
        /// True while the New slot is filled. The setter attaches or detaches the flag, and does
        /// nothing when the value already matches.
        /// </summary>
        public bool isNew {
            get { return HasComponent(CardComponentsLookup.New); }
            set {
                if (value != isNew) {
                    var index = CardComponentsLookup.New;
                    if (value) {
                        var componentPool = GetComponentPool(index);
                        var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : newComponent;

                        AddComponent(index, component);
                    } else {
                        RemoveComponent(index);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the Parent component with its Transform and worldPositionStays flag. It throws
        /// when absent.
        /// </summary>
        public ParentComponent parent { get { return (ParentComponent)GetComponent(CardComponentsLookup.Parent); } }
        public bool hasParent { get { return HasComponent(CardComponentsLookup.Parent); } }

        /// <summary>
        /// Attaches a Parent holding the Transform and the bool together. Both are stored as given;
        /// nothing here moves the Transform or checks it for null. Throws on a filled slot.
        /// </summary>
        public void AddParent(UnityEngine.Transform newValue, bool newWorldPositionStays) {
            var index = CardComponentsLookup.Parent;
            var component = (ParentComponent)CreateComponent(index, typeof(ParentComponent));
            component.value = newValue;
            component.worldPositionStays = newWorldPositionStays;
            AddComponent(index, component);
        }

        /// <summary>
        /// Writes both fields into a fresh or pooled instance and swaps it in, or adds it when
        /// missing. Both fields must be supplied on every call.
        /// </summary>
        public void ReplaceParent(UnityEngine.Transform newValue, bool newWorldPositionStays) {
            var index = CardComponentsLookup.Parent;
            var component = (ParentComponent)CreateComponent(index, typeof(ParentComponent));
            component.value = newValue;
            component.worldPositionStays = newWorldPositionStays;
            ReplaceComponent(index, component);
        }

        /// <summary>
        /// Detaches Parent and pools it. Throws if absent.
        /// </summary>
        public void RemoveParent() {
            RemoveComponent(CardComponentsLookup.Parent);
        }

        /// <summary>
        /// Shared fallback instance for the PlayerHas flag, used when its pool is empty.
        /// </summary>
        static readonly PlayerHasComponent playerHasComponent = new PlayerHasComponent();

        /// <summary>
        /// True while the PlayerHas slot is filled. Setting the value it already has does nothing,
        /// so it never double-adds or double-removes.
        /// </summary>
        public bool isPlayerHas {
            get { return HasComponent(CardComponentsLookup.PlayerHas); }
            set {
                if (value != isPlayerHas) {
                    var index = CardComponentsLookup.PlayerHas;
                    if (value) {
                        var componentPool = GetComponentPool(index);
                        var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : playerHasComponent;

                        AddComponent(index, component);
                    } else {
                        RemoveComponent(index);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the PointTarget component. It throws when none is attached.
        /// </summary>
        public PointTargetComponent pointTarget { get { return (PointTargetComponent)GetComponent(CardComponentsLookup.PointTarget); } }
        public bool hasPointTarget { get { return HasComponent(CardComponentsLookup.PointTarget); } }

        /// <summary>
        /// Attaches a PointTarget holding a copy of the given Vector3, since Vector3 is a struct.
        /// Throws if already attached.
        /// </summary>
        public void AddPointTarget(UnityEngine.Vector3 newValue) {
            var index = CardComponentsLookup.PointTarget;
            var component = (PointTargetComponent)CreateComponent(index, typeof(PointTargetComponent));
            component.value = newValue;
            AddComponent(index, component);
        }

        /// <summary>
        /// Swaps in a new target point, for example (0,0,0) replaced by (1,2,0), or adds one when
        /// missing.
        /// </summary>
        public void ReplacePointTarget(UnityEngine.Vector3 newValue) {
            var index = CardComponentsLookup.PointTarget;
            var component = (PointTargetComponent)CreateComponent(index, typeof(PointTargetComponent));
            component.value = newValue;
            ReplaceComponent(index, component);
        }

        /// <summary>
        /// Detaches PointTarget. Throws if absent.
        /// </summary>
        public void RemovePointTarget() {
            RemoveComponent(CardComponentsLookup.PointTarget);
        }

        /// <summary>
        /// Shared fallback instance for the PoolView flag, taken when that slot's pool is empty.
        /// </summary>
        static readonly PoolViewComponent poolViewComponent = new PoolViewComponent();

        /// <summary>
        /// True while the PoolView slot is filled. The setter is a no-op when the state already
        /// holds.
        /// </summary>
        public bool isPoolView {
            get { return HasComponent(CardComponentsLookup.PoolView); }
            set {
                if (value != isPoolView) {
                    var index = CardComponentsLookup.PoolView;
                    if (value) {
                        var componentPool = GetComponentPool(index);
                        var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : poolViewComponent;

                        AddComponent(index, component);
                    } else {
                        RemoveComponent(index);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the Position component. It throws when absent.
        /// </summary>
        public PositionComponent position { get { return (PositionComponent)GetComponent(CardComponentsLookup.Position); } }
        public bool hasPosition { get { return HasComponent(CardComponentsLookup.Position); } }

        /// <summary>
        /// Attaches a Position holding a copy of the given Vector3. Fails if a position is already
        /// attached.
        /// </summary>
        public void AddPosition(UnityEngine.Vector3 newValue) {
            var index = CardComponentsLookup.Position;
            var component = (PositionComponent)CreateComponent(index, typeof(PositionComponent));
            component.value = newValue;
            AddComponent(index, component);
        }

        /// <summary>
        /// Swaps in a new position, or adds one when missing. Each call raises an event even if the
        /// vector is equal to the old one.
        /// </summary>
        public void ReplacePosition(UnityEngine.Vector3 newValue) {
            var index = CardComponentsLookup.Position;
            var component = (PositionComponent)CreateComponent(index, typeof(PositionComponent));
            component.value = newValue;
            ReplaceComponent(index, component);
        }

        /// <summary>
        /// Detaches Position. Throws if absent.
        /// </summary>
        public void RemovePosition() {
            RemoveComponent(CardComponentsLookup.Position);
        }

        /// <summary>
        /// Returns the Quantity component with its value and maximum. It throws when none is
        /// attached.
        /// </summary>
        public QuantityComponent quantity { get { return (QuantityComponent)GetComponent(CardComponentsLookup.Quantity); } }
        public bool hasQuantity { get { return HasComponent(CardComponentsLookup.Quantity); } }

        /// <summary>
        /// Attaches both integers together. Nothing checks that value stays within 0 and maxValue,
        /// so AddQuantity(7, 5) is stored as given. Throws on a filled slot.
        /// </summary>
        public void AddQuantity(int newValue, int newMaxValue) {
            var index = CardComponentsLookup.Quantity;
            var component = (QuantityComponent)CreateComponent(index, typeof(QuantityComponent));
            component.value = newValue;
            component.maxValue = newMaxValue;
            AddComponent(index, component);
        }

        /// <summary>
        /// Writes both integers into a fresh or pooled instance and swaps it in, or adds it.
        /// Example: ReplaceQuantity(3, 5) after (2, 5) changes only the count, but the maximum must
        /// still be passed.
        /// </summary>
        public void ReplaceQuantity(int newValue, int newMaxValue) {
            var index = CardComponentsLookup.Quantity;
            var component = (QuantityComponent)CreateComponent(index, typeof(QuantityComponent));
            component.value = newValue;
            component.maxValue = newMaxValue;
            ReplaceComponent(index, component);
        }

        /// <summary>
        /// Detaches Quantity. Throws if absent.
        /// </summary>
        public void RemoveQuantity() {
            RemoveComponent(CardComponentsLookup.Quantity);
        }

        /// <summary>
        /// Shared fallback instance for the RemoveCandidate flag, used when its pool is empty.
        /// </summary>
        static readonly RemoveCandidateComponent removeCandidateComponent = new RemoveCandidateComponent();

        /// <summary>
        /// True while the RemoveCandidate slot is filled. Setting it only marks the entity and
        /// removes nothing by itself.
        /// </summary>
        public bool isRemoveCandidate {
            get { return HasComponent(CardComponentsLookup.RemoveCandidate); }
            set {
                if (value != isRemoveCandidate) {
                    var index = CardComponentsLookup.RemoveCandidate;
                    if (value) {
                        var componentPool = GetComponentPool(index);
                        var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : removeCandidateComponent;

                        AddComponent(index, component);
                    } else {
                        RemoveComponent(index);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the component holding the IRemoveCandidateListener subscribers. Test the
        /// has-property first.
        /// </summary>
        public RemoveCandidateListenerComponent removeCandidateListener { get { return (RemoveCandidateListenerComponent)GetComponent(CardComponentsLookup.RemoveCandidateListener); } }
        public bool hasRemoveCandidateListener { get { return HasComponent(CardComponentsLookup.RemoveCandidateListener); } }

        /// <summary>
        /// Attaches the given list by reference. Throws on a filled slot.
        /// </summary>
        public void AddRemoveCandidateListener(System.Collections.Generic.List<IRemoveCandidateListener> newValue) {
            var index = CardComponentsLookup.RemoveCandidateListener;
            var component = (RemoveCandidateListenerComponent)CreateComponent(index, typeof(RemoveCandidateListenerComponent));
            component.value = newValue;
            AddComponent(index, component);
        }

        /// <summary>
        /// Replaces or adds the component pointing at the list.
        /// </summary>
        public void ReplaceRemoveCandidateListener(System.Collections.Generic.List<IRemoveCandidateListener> newValue) {
            var index = CardComponentsLookup.RemoveCandidateListener;
            var component = (RemoveCandidateListenerComponent)CreateComponent(index, typeof(RemoveCandidateListenerComponent));
            component.value = newValue;
            ReplaceComponent(index, component);
        }

        /// <summary>
        /// Removes the component with its list.
        /// </summary>
        public void RemoveRemoveCandidateListener() {
            RemoveComponent(CardComponentsLookup.RemoveCandidateListener);
        }

        /// <summary>
        /// Adds one subscriber, creating the list on first use, and writes it back through Replace.
        /// </summary>
        public void AddRemoveCandidateListener(IRemoveCandidateListener value) {
            var listeners = hasRemoveCandidateListener
                ? removeCandidateListener.value
                : new System.Collections.Generic.List<IRemoveCandidateListener>();
            listeners.Add(value);
            ReplaceRemoveCandidateListener(listeners);
        }

        /// <summary>
        /// Removes the first match and drops the emptied component unless false is passed.
        /// </summary>
        public void RemoveRemoveCandidateListener(IRemoveCandidateListener value, bool removeComponentWhenEmpty = true) {
            var listeners = removeCandidateListener.value;
            listeners.Remove(value);
            if (removeComponentWhenEmpty && listeners.Count == 0) {
                RemoveRemoveCandidateListener();
            } else {
                ReplaceRemoveCandidateListener(listeners);
            }
        }

        /// <summary>
        /// Returns the component holding the IRemoveCandidateRemovedListener subscribers. It throws
        /// when absent.
        /// </summary>
        public RemoveCandidateRemovedListenerComponent removeCandidateRemovedListener { get { return (RemoveCandidateRemovedListenerComponent)GetComponent(CardComponentsLookup.RemoveCandidateRemovedListener); } }
        public bool hasRemoveCandidateRemovedListener { get { return HasComponent(CardComponentsLookup.RemoveCandidateRemovedListener); } }

        /// <summary>
        /// Attaches the caller's list without copying it. Fails if already present.
        /// </summary>
        public void AddRemoveCandidateRemovedListener(System.Collections.Generic.List<IRemoveCandidateRemovedListener> newValue) {
            var index = CardComponentsLookup.RemoveCandidateRemovedListener;
            var component = (RemoveCandidateRemovedListenerComponent)CreateComponent(index, typeof(RemoveCandidateRemovedListenerComponent));
            component.value = newValue;
            AddComponent(index, component);
        }

        /// <summary>
        /// Swaps in or adds a component pointing at the list.
        /// </summary>
        public void ReplaceRemoveCandidateRemovedListener(System.Collections.Generic.List<IRemoveCandidateRemovedListener> newValue) {
            var index = CardComponentsLookup.RemoveCandidateRemovedListener;
            var component = (RemoveCandidateRemovedListenerComponent)CreateComponent(index, typeof(RemoveCandidateRemovedListenerComponent));
            component.value = newValue;
            ReplaceComponent(index, component);
        }

        /// <summary>
        /// Detaches the component and its subscribers.
        /// </summary>
        public void RemoveRemoveCandidateRemovedListener() {
            RemoveComponent(CardComponentsLookup.RemoveCandidateRemovedListener);
        }

        /// <summary>
        /// Appends a subscriber to the current or a new list and notifies through Replace.
        /// </summary>
        public void AddRemoveCandidateRemovedListener(IRemoveCandidateRemovedListener value) {
            var listeners = hasRemoveCandidateRemovedListener
                ? removeCandidateRemovedListener.value
                : new System.Collections.Generic.List<IRemoveCandidateRemovedListener>();
            listeners.Add(value);
            ReplaceRemoveCandidateRemovedListener(listeners);
        }

        /// <summary>
        /// Removes one occurrence and detaches the component once nothing remains under the default
        /// flag.
        /// </summary>
        public void RemoveRemoveCandidateRemovedListener(IRemoveCandidateRemovedListener value, bool removeComponentWhenEmpty = true) {
            var listeners = removeCandidateRemovedListener.value;
            listeners.Remove(value);
            if (removeComponentWhenEmpty && listeners.Count == 0) {
                RemoveRemoveCandidateRemovedListener();
            } else {
                ReplaceRemoveCandidateRemovedListener(listeners);
            }
        }

        /// <summary>
        /// Shared fallback instance for the Replaced flag, used when that slot's pool is empty.
        /// </summary>
        static readonly ReplacedComponent replacedComponent = new ReplacedComponent();

        /// <summary>
        /// True while the Replaced slot is filled. This is a plain flag: setting it attaches or
        /// detaches its own component and does not call ReplaceComponent on any other slot.
        /// </summary>
        public bool isReplaced {
            get { return HasComponent(CardComponentsLookup.Replaced); }
            set {
                if (value != isReplaced) {
                    var index = CardComponentsLookup.Replaced;
                    if (value) {
                        var componentPool = GetComponentPool(index);
                        var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : replacedComponent;

                        AddComponent(index, component);
                    } else {
                        RemoveComponent(index);
                    }
                }
            }
        }

        /// <summary>
        /// Shared fallback instance for the RewardCardBig flag, taken when its pool is empty.
        /// </summary>
        static readonly RewardCardBigComponent rewardCardBigComponent = new RewardCardBigComponent();

        /// <summary>
        /// True while the RewardCardBig slot is filled. Repeated sets to the same value do nothing.
        /// </summary>
        public bool isRewardCardBig {
            get { return HasComponent(CardComponentsLookup.RewardCardBig); }
            set {
                if (value != isRewardCardBig) {
                    var index = CardComponentsLookup.RewardCardBig;
                    if (value) {
                        var componentPool = GetComponentPool(index);
                        var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : rewardCardBigComponent;

                        AddComponent(index, component);
                    } else {
                        RemoveComponent(index);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the RewardCardResult component. It throws when absent.
        /// </summary>
        public RewardCardResultComponent rewardCardResult { get { return (RewardCardResultComponent)GetComponent(CardComponentsLookup.RewardCardResult); } }
        public bool hasRewardCardResult { get { return HasComponent(CardComponentsLookup.RewardCardResult); } }

        /// <summary>
        /// Attaches a reference to the given BaseRewardCardResult object, with no copy and no null
        /// check. Throws if a result is already attached.
        /// </summary>
        public void AddRewardCardResult(BaseRewardCardResult newValue) {
            var index = CardComponentsLookup.RewardCardResult;
            var component = (RewardCardResultComponent)CreateComponent(index, typeof(RewardCardResultComponent));
            component.value = newValue;
            AddComponent(index, component);
        }

        /// <summary>
        /// Swaps in a component pointing at the new result object, or adds one when missing.
        /// </summary>
        public void ReplaceRewardCardResult(BaseRewardCardResult newValue) {
            var index = CardComponentsLookup.RewardCardResult;
            var component = (RewardCardResultComponent)CreateComponent(index, typeof(RewardCardResultComponent));
            component.value = newValue;
            ReplaceComponent(index, component);
        }

        /// <summary>
        /// Detaches RewardCardResult. Throws if absent.
        /// </summary>
        public void RemoveRewardCardResult() {
            RemoveComponent(CardComponentsLookup.RewardCardResult);
        }

        /// <summary>
        /// Shared fallback instance for the RewardCardShowFast flag, used when its pool is empty.
        /// </summary>
        static readonly RewardCardShowFastComponent rewardCardShowFastComponent = new RewardCardShowFastComponent();

        /// <summary>
        /// True while the RewardCardShowFast slot is filled. The setter does nothing when the state
        /// already matches.
        /// </summary>
        public bool isRewardCardShowFast {
            get { return HasComponent(CardComponentsLookup.RewardCardShowFast); }
            set {
                if (value != isRewardCardShowFast) {
                    var index = CardComponentsLookup.RewardCardShowFast;
                    if (value) {
                        var componentPool = GetComponentPool(index);
                        var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : rewardCardShowFastComponent;

                        AddComponent(index, component);
                    } else {
                        RemoveComponent(index);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the component holding the IRewardCardShowFastListener subscribers. Reading it on
        /// an empty slot throws.
        /// </summary>
        public RewardCardShowFastListenerComponent rewardCardShowFastListener { get { return (RewardCardShowFastListenerComponent)GetComponent(CardComponentsLookup.RewardCardShowFastListener); } }
        public bool hasRewardCardShowFastListener { get { return HasComponent(CardComponentsLookup.RewardCardShowFastListener); } }

        /// <summary>
        /// Attaches the given list by reference. Throws when already present.
        /// </summary>
        public void AddRewardCardShowFastListener(System.Collections.Generic.List<IRewardCardShowFastListener> newValue) {
            var index = CardComponentsLookup.RewardCardShowFastListener;
            var component = (RewardCardShowFastListenerComponent)CreateComponent(index, typeof(RewardCardShowFastListenerComponent));
            component.value = newValue;
            AddComponent(index, component);
        }

        /// <summary>
        /// Replaces or adds the component holding the list.
        /// </summary>
        public void ReplaceRewardCardShowFastListener(System.Collections.Generic.List<IRewardCardShowFastListener> newValue) {
            var index = CardComponentsLookup.RewardCardShowFastListener;
            var component = (RewardCardShowFastListenerComponent)CreateComponent(index, typeof(RewardCardShowFastListenerComponent));
            component.value = newValue;
            ReplaceComponent(index, component);
        }

        /// <summary>
        /// Removes the component with its list.
        /// </summary>
        public void RemoveRewardCardShowFastListener() {
            RemoveComponent(CardComponentsLookup.RewardCardShowFastListener);
        }

        /// <summary>
        /// Adds a subscriber. Example: [] plus D gives [D], written back through Replace.
        /// </summary>
        public void AddRewardCardShowFastListener(IRewardCardShowFastListener value) {
            var listeners = hasRewardCardShowFastListener
                ? rewardCardShowFastListener.value
                : new System.Collections.Generic.List<IRewardCardShowFastListener>();
            listeners.Add(value);
            ReplaceRewardCardShowFastListener(listeners);
        }

        /// <summary>
        /// Removes the first match and drops the emptied component under the default flag.
        /// </summary>
        public void RemoveRewardCardShowFastListener(IRewardCardShowFastListener value, bool removeComponentWhenEmpty = true) {
            var listeners = rewardCardShowFastListener.value;
            listeners.Remove(value);
            if (removeComponentWhenEmpty && listeners.Count == 0) {
                RemoveRewardCardShowFastListener();
            } else {
                ReplaceRewardCardShowFastListener(listeners);
            }
        }

        /// <summary>
        /// Shared fallback instance for the Selected flag, used when its pool is empty.
        /// </summary>
        static readonly SelectedComponent selectedComponent = new SelectedComponent();

        /// <summary>
        /// True while the Selected slot is filled. Setting it does not touch isSelectedSnap or the
        /// Selected flag of any other card.
        /// </summary>
        public bool isSelected {
            get { return HasComponent(CardComponentsLookup.Selected); }
            set {
                if (value != isSelected) {
                    var index = CardComponentsLookup.Selected;
                    if (value) {
                        var componentPool = GetComponentPool(index);
                        var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : selectedComponent;

                        AddComponent(index, component);
                    } else {
                        RemoveComponent(index);
                    }
                }
            }
        }

        /// <summary>
        /// Shared fallback instance for the SelectedSnap flag, taken when that slot's pool is
        /// empty.
        /// </summary>
        static readonly SelectedSnapComponent selectedSnapComponent = new SelectedSnapComponent();

        /// <summary>
        /// True while the SelectedSnap slot is filled. It is independent of isSelected, and each
        /// has its own slot and pool.
        /// </summary>
        public bool isSelectedSnap {
            get { return HasComponent(CardComponentsLookup.SelectedSnap); }
            set {
                if (value != isSelectedSnap) {
                    var index = CardComponentsLookup.SelectedSnap;
                    if (value) {
                        var componentPool = GetComponentPool(index);
                        var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : selectedSnapComponent;

                        AddComponent(index, component);
                    } else {
                        RemoveComponent(index);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the ShellHandler component pointing at a ShellEntity. It throws when absent.
        /// </summary>
        public ShellHandlerComponent shellHandler { get { return (ShellHandlerComponent)GetComponent(CardComponentsLookup.ShellHandler); } }
        public bool hasShellHandler { get { return HasComponent(CardComponentsLookup.ShellHandler); } }

        /// <summary>
        /// Attaches a reference to the given ShellEntity. No null check is made. Throws on a filled
        /// slot.
        /// </summary>
        public void AddShellHandler(ShellEntity newHandler) {
            var index = CardComponentsLookup.ShellHandler;
            var component = (ShellHandlerComponent)CreateComponent(index, typeof(ShellHandlerComponent));
            component.handler = newHandler;
            AddComponent(index, component);
        }

        /// <summary>
        /// Swaps in a handler pointing at the new ShellEntity, or adds one when missing.
        /// </summary>
        public void ReplaceShellHandler(ShellEntity newHandler) {
            var index = CardComponentsLookup.ShellHandler;
            var component = (ShellHandlerComponent)CreateComponent(index, typeof(ShellHandlerComponent));
            component.handler = newHandler;
            ReplaceComponent(index, component);
        }

        /// <summary>
        /// Detaches ShellHandler. Throws if absent.
        /// </summary>
        public void RemoveShellHandler() {
            RemoveComponent(CardComponentsLookup.ShellHandler);
        }

        /// <summary>
        /// Returns the ShopCardHandler component pointing at a ShopEntity. It throws when none is
        /// attached.
        /// </summary>
        public ShopCardHandlerComponent shopCardHandler { get { return (ShopCardHandlerComponent)GetComponent(CardComponentsLookup.ShopCardHandler); } }
        public bool hasShopCardHandler { get { return HasComponent(CardComponentsLookup.ShopCardHandler); } }

        /// <summary>
        /// Attaches a reference to the given ShopEntity. Fails if a shop handler is already set.
        /// </summary>
        public void AddShopCardHandler(ShopEntity newHandler) {
            var index = CardComponentsLookup.ShopCardHandler;
            var component = (ShopCardHandlerComponent)CreateComponent(index, typeof(ShopCardHandlerComponent));
            component.handler = newHandler;
            AddComponent(index, component);
        }

        /// <summary>
        /// Swaps in a handler pointing at the new ShopEntity, or adds one if missing.
        /// </summary>
        public void ReplaceShopCardHandler(ShopEntity newHandler) {
            var index = CardComponentsLookup.ShopCardHandler;
            var component = (ShopCardHandlerComponent)CreateComponent(index, typeof(ShopCardHandlerComponent));
            component.handler = newHandler;
            ReplaceComponent(index, component);
        }

        /// <summary>
        /// Detaches ShopCardHandler. Throws when absent.
        /// </summary>
        public void RemoveShopCardHandler() {
            RemoveComponent(CardComponentsLookup.ShopCardHandler);
        }

        /// <summary>
        /// Shared fallback instance for the ShowRewardCardInfo flag, used when its pool is empty.
        /// </summary>
        static readonly ShowRewardCardInfoComponent showRewardCardInfoComponent = new ShowRewardCardInfoComponent();

        /// <summary>
        /// True while the ShowRewardCardInfo slot is filled. Setting it to its current value raises
        /// no event.
        /// </summary>
        public bool isShowRewardCardInfo {
            get { return HasComponent(CardComponentsLookup.ShowRewardCardInfo); }
            set {
                if (value != isShowRewardCardInfo) {
                    var index = CardComponentsLookup.ShowRewardCardInfo;
                    if (value) {
                        var componentPool = GetComponentPool(index);
                        var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : showRewardCardInfoComponent;

                        AddComponent(index, component);
                    } else {
                        RemoveComponent(index);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the component holding the IShowRewardCardInfoListener subscribers. It throws if
        /// none is attached.
        /// </summary>
        public ShowRewardCardInfoListenerComponent showRewardCardInfoListener { get { return (ShowRewardCardInfoListenerComponent)GetComponent(CardComponentsLookup.ShowRewardCardInfoListener); } }
        public bool hasShowRewardCardInfoListener { get { return HasComponent(CardComponentsLookup.ShowRewardCardInfoListener); } }

        /// <summary>
        /// Attaches the caller's list without copying it. Fails on a filled slot.
        /// </summary>
        public void AddShowRewardCardInfoListener(System.Collections.Generic.List<IShowRewardCardInfoListener> newValue) {
            var index = CardComponentsLookup.ShowRewardCardInfoListener;
            var component = (ShowRewardCardInfoListenerComponent)CreateComponent(index, typeof(ShowRewardCardInfoListenerComponent));
            component.value = newValue;
            AddComponent(index, component);
        }

        /// <summary>
        /// Swaps in or adds a component pointing at the list.
        /// </summary>
        public void ReplaceShowRewardCardInfoListener(System.Collections.Generic.List<IShowRewardCardInfoListener> newValue) {
            var index = CardComponentsLookup.ShowRewardCardInfoListener;
            var component = (ShowRewardCardInfoListenerComponent)CreateComponent(index, typeof(ShowRewardCardInfoListenerComponent));
            component.value = newValue;
            ReplaceComponent(index, component);
        }

        /// <summary>
        /// Detaches the component and its subscribers.
        /// </summary>
        public void RemoveShowRewardCardInfoListener() {
            RemoveComponent(CardComponentsLookup.ShowRewardCardInfoListener);
        }

        /// <summary>
        /// Appends a subscriber, creating the list when absent. Duplicates are kept.
        /// </summary>
        public void AddShowRewardCardInfoListener(IShowRewardCardInfoListener value) {
            var listeners = hasShowRewardCardInfoListener
                ? showRewardCardInfoListener.value
                : new System.Collections.Generic.List<IShowRewardCardInfoListener>();
            listeners.Add(value);
            ReplaceShowRewardCardInfoListener(listeners);
        }

        /// <summary>
        /// Removes one entry and detaches the component once the list is empty, unless false is
        /// passed.
        /// </summary>
        public void RemoveShowRewardCardInfoListener(IShowRewardCardInfoListener value, bool removeComponentWhenEmpty = true) {
            var listeners = showRewardCardInfoListener.value;
            listeners.Remove(value);
            if (removeComponentWhenEmpty && listeners.Count == 0) {
                RemoveShowRewardCardInfoListener();
            } else {
                ReplaceShowRewardCardInfoListener(listeners);
            }
        }

        /// <summary>
        /// Returns the SlotHandler component pointing at a SlotEntity. It throws when absent.
        /// </summary>
        public SlotHandlerComponent slotHandler { get { return (SlotHandlerComponent)GetComponent(CardComponentsLookup.SlotHandler); } }
        public bool hasSlotHandler { get { return HasComponent(CardComponentsLookup.SlotHandler); } }

        /// <summary>
        /// Attaches a reference to the given SlotEntity. Throws if one is already attached.
        /// </summary>
        public void AddSlotHandler(SlotEntity newHandler) {
            var index = CardComponentsLookup.SlotHandler;
            var component = (SlotHandlerComponent)CreateComponent(index, typeof(SlotHandlerComponent));
            component.handler = newHandler;
            AddComponent(index, component);
        }

        /// <summary>
        /// Swaps in a handler pointing at the new SlotEntity, or adds one when missing. The old
        /// component is pooled.
        /// </summary>
        public void ReplaceSlotHandler(SlotEntity newHandler) {
            var index = CardComponentsLookup.SlotHandler;
            var component = (SlotHandlerComponent)CreateComponent(index, typeof(SlotHandlerComponent));
            component.handler = newHandler;
            ReplaceComponent(index, component);
        }

        /// <summary>
        /// Detaches SlotHandler. Throws if absent.
        /// </summary>
        public void RemoveSlotHandler() {
            RemoveComponent(CardComponentsLookup.SlotHandler);
        }

        /// <summary>
        /// Returns the UiHandler component pointing at a UiEntity. It throws when none is attached.
        /// </summary>
        public UiHandlerComponent uiHandler { get { return (UiHandlerComponent)GetComponent(CardComponentsLookup.UiHandler); } }
        public bool hasUiHandler { get { return HasComponent(CardComponentsLookup.UiHandler); } }

        /// <summary>
        /// Attaches a reference to the given UiEntity. No null check is made. Fails on a filled
        /// slot.
        /// </summary>
        public void AddUiHandler(UiEntity newHandler) {
            var index = CardComponentsLookup.UiHandler;
            var component = (UiHandlerComponent)CreateComponent(index, typeof(UiHandlerComponent));
            component.handler = newHandler;
            AddComponent(index, component);
        }

        /// <summary>
        /// Swaps in a handler pointing at the new UiEntity, or adds one if missing.
        /// </summary>
        public void ReplaceUiHandler(UiEntity newHandler) {
            var index = CardComponentsLookup.UiHandler;
            var component = (UiHandlerComponent)CreateComponent(index, typeof(UiHandlerComponent));
            component.handler = newHandler;
            ReplaceComponent(index, component);
        }

        /// <summary>
        /// Detaches UiHandler. Throws when absent.
        /// </summary>
        public void RemoveUiHandler() {
            RemoveComponent(CardComponentsLookup.UiHandler);
        }

        /// <summary>
        /// Shared fallback instance for the Unavailable flag, taken when its pool is empty.
        /// </summary>
        static readonly UnavailableComponent unavailableComponent = new UnavailableComponent();

        /// <summary>
        /// True while the Unavailable slot is filled. The setter only attaches or detaches the
        /// flag, and does nothing when the state already holds.
        /// </summary>
        public bool isUnavailable {
            get { return HasComponent(CardComponentsLookup.Unavailable); }
            set {
                if (value != isUnavailable) {
                    var index = CardComponentsLookup.Unavailable;
                    if (value) {
                        var componentPool = GetComponentPool(index);
                        var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : unavailableComponent;

                        AddComponent(index, component);
                    } else {
                        RemoveComponent(index);
                    }
                }
            }
        }

        /// <summary>
        /// Shared fallback instance for the UseCandidate flag, used when that slot's pool is empty.
        /// </summary>
        static readonly UseCandidateComponent useCandidateComponent = new UseCandidateComponent();

        /// <summary>
        /// True while the UseCandidate slot is filled. Repeated sets to the same value neither
        /// throw nor raise events.
        /// </summary>
        public bool isUseCandidate {
            get { return HasComponent(CardComponentsLookup.UseCandidate); }
            set {
                if (value != isUseCandidate) {
                    var index = CardComponentsLookup.UseCandidate;
                    if (value) {
                        var componentPool = GetComponentPool(index);
                        var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : useCandidateComponent;

                        AddComponent(index, component);
                    } else {
                        RemoveComponent(index);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the View component holding an IView. It throws when none is attached.
        /// </summary>
        public ViewComponent view { get { return (ViewComponent)GetComponent(CardComponentsLookup.View); } }
        public bool hasView { get { return HasComponent(CardComponentsLookup.View); } }

        /// <summary>
        /// Attaches the given IView by reference, with no null check. Throws if a view is already
        /// attached.
        /// </summary>
        public void AddView(IView newValue) {
            var index = CardComponentsLookup.View;
            var component = (ViewComponent)CreateComponent(index, typeof(ViewComponent));
            component.value = newValue;
            AddComponent(index, component);
        }

        /// <summary>
        /// Swaps in a component pointing at the new IView, or adds one when missing. The old
        /// component goes to the pool, while the old view object itself is left as it is.
        /// </summary>
        public void ReplaceView(IView newValue) {
            var index = CardComponentsLookup.View;
            var component = (ViewComponent)CreateComponent(index, typeof(ViewComponent));
            component.value = newValue;
            ReplaceComponent(index, component);
        }

        /// <summary>
        /// Detaches the View component. This affects only the entity's slot and calls nothing on
        /// the IView. Throws if absent.
        /// </summary>
        public void RemoveView() {
            RemoveComponent(CardComponentsLookup.View);
        }

    }
