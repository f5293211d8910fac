/*
 * Keeps lists of listener objects as components on an ability entity, with one component type per
 * kind of listener and a fixed integer slot per kind, from 55 to 69. For a kind such as the
 * harpoon element listeners at slot 55, a getter and a has check read the slot. List-taking Add
 * and Replace methods build a component through CreateComponent, store the given list in it, and
 * hand it to AddComponent or ReplaceComponent, and a parameterless Remove clears the slot.
 * Single-listener Add and Remove sit on top of these: they take the list already stored, change it
 * in place, and write it back through Replace, or drop the component once the list is empty. The
 * same List instance therefore passes from the old component to the new one, and no step copies
 * it.
 */
using System.Collections.Generic;

public sealed partial class AbilityEntity
{
	/// <summary>
	/// Adds one listener to the flash listener list, building a new list when the entity holds none
	/// yet. The result is written back through ReplaceAnyFlashListener rather than an Add, so the
	/// first listener and later ones take the same path.
	/// </summary>
	public void AddAnyFlashListener(IAnyFlashListener value) {
		// An existing list is reused and mutated directly, not copied. Nothing checks for
		// duplicates, so adding the same listener twice leaves two entries in the list.
		var list = hasAnyFlashListener ? anyFlashListener.value : new List<IAnyFlashListener>();
		list.Add(value);
		// This call is needed even when the list was only changed in place. Mutating the list does
		// not go through the entity, so without it the entity would see no component change.
		ReplaceAnyFlashListener(list);
	}

	/// <summary>
	/// Expects the flash listener component to be present, since it reads the stored list with no
	/// has check first. Example: with [A, B] stored, removing A leaves [B], count 1, so the
	/// component is replaced; removing B next leaves count 0, and with the default flag the
	/// component is taken off.
	/// </summary>
	public void RemoveAnyFlashListener(IAnyFlashListener value, bool removeComponentWhenEmpty = true) {
		var list = anyFlashListener.value;
		// List.Remove drops only the first matching entry and returns false when nothing matches.
		// That result is ignored, so removing a listener that was never added still falls through
		// to the replace or remove below.
		list.Remove(value);
		// Passing false for removeComponentWhenEmpty keeps the component holding an empty list. A
		// later single-listener Add then finds the component and appends to that same empty list.
		if (removeComponentWhenEmpty && list.Count == 0) {
			RemoveAnyFlashListener();
		} else {
			ReplaceAnyFlashListener(list);
		}
	}

	/// <summary>
	/// Casts whatever component sits in slot 55. The number must match in the has check and in the
	/// Add, Replace and Remove methods for this kind, otherwise the cast meets another component
	/// type and throws InvalidCastException.
	/// </summary>
	public AnyHarpoonElementListenerComponent anyHarpoonElementListener { get { return (AnyHarpoonElementListenerComponent)GetComponent(55); } }
	/// <summary>
	/// The single-listener Add relies on this check to choose between reusing the stored list and
	/// starting a new one.
	/// </summary>
	public bool hasAnyHarpoonElementListener { get { return HasComponent(55); } }

	/// <summary>
	/// Only the list reference is stored, so later changes the caller makes to the same list show
	/// through the component. The value is set before AddComponent, so anything reacting to the add
	/// already sees the list.
	/// </summary>
	public void AddAnyHarpoonElementListener(List<IAnyHarpoonElementListener> newValue) {
		var index = 55;
		var component = (AnyHarpoonElementListenerComponent)CreateComponent(index, typeof(AnyHarpoonElementListenerComponent));
		component.value = newValue;
		AddComponent(index, component);
	}

	/// <summary>
	/// Builds a fresh component for slot 55 exactly as Add does, but attaches it with
	/// ReplaceComponent. Both single-listener methods route every change through here.
	/// </summary>
	public void ReplaceAnyHarpoonElementListener(List<IAnyHarpoonElementListener> newValue) {
		var index = 55;
		var component = (AnyHarpoonElementListenerComponent)CreateComponent(index, typeof(AnyHarpoonElementListenerComponent));
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	/// <summary>
	/// Once slot 55 is cleared, the has check fails, so the next single-listener Add begins a new
	/// list.
	/// </summary>
	public void RemoveAnyHarpoonElementListener() {
		RemoveComponent(55);
	}

	/// <summary>
	/// Example: with no component, a new list [L] is built and written through Replace. A second
	/// call with M finds the component, appends to the same list to give [L, M], and replaces
	/// again.
	/// </summary>
	public void AddAnyHarpoonElementListener(IAnyHarpoonElementListener value) {
		var list = hasAnyHarpoonElementListener ? anyHarpoonElementListener.value : new List<IAnyHarpoonElementListener>();
		list.Add(value);
		ReplaceAnyHarpoonElementListener(list);
	}

	/// <summary>
	/// Removing the only listener with the default flag empties the list and clears slot 55. With
	/// false, the component stays with an empty list and hasAnyHarpoonElementListener stays true.
	/// </summary>
	public void RemoveAnyHarpoonElementListener(IAnyHarpoonElementListener value, bool removeComponentWhenEmpty = true) {
		var list = anyHarpoonElementListener.value;
		list.Remove(value);
		if (removeComponentWhenEmpty && list.Count == 0) {
			RemoveAnyHarpoonElementListener();
		} else {
			ReplaceAnyHarpoonElementListener(list);
		}
	}

	/// <summary>
	/// Slot 56 belongs to the harpoon holder listeners. The same number appears in the has check
	/// and in the three list methods below, and all of them must change together.
	/// </summary>
	public AnyHarpoonHolderListenerComponent anyHarpoonHolderListener { get { return (AnyHarpoonHolderListenerComponent)GetComponent(56); } }
	public bool hasAnyHarpoonHolderListener { get { return HasComponent(56); } }

	public void AddAnyHarpoonHolderListener(List<IAnyHarpoonHolderListener> newValue) {
		var index = 56;
		var component = (AnyHarpoonHolderListenerComponent)CreateComponent(index, typeof(AnyHarpoonHolderListenerComponent));
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceAnyHarpoonHolderListener(List<IAnyHarpoonHolderListener> newValue) {
		var index = 56;
		var component = (AnyHarpoonHolderListenerComponent)CreateComponent(index, typeof(AnyHarpoonHolderListenerComponent));
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveAnyHarpoonHolderListener() {
		RemoveComponent(56);
	}

	public void AddAnyHarpoonHolderListener(IAnyHarpoonHolderListener value) {
		var list = hasAnyHarpoonHolderListener ? anyHarpoonHolderListener.value : new List<IAnyHarpoonHolderListener>();
		list.Add(value);
		ReplaceAnyHarpoonHolderListener(list);
	}

	/// <summary>
	/// Reads the list before any check, so it must only be called while hasAnyHarpoonHolderListener
	/// is true. The listener is matched by List.Remove's equality, and only its first occurrence
	/// goes.
	/// </summary>
	public void RemoveAnyHarpoonHolderListener(IAnyHarpoonHolderListener value, bool removeComponentWhenEmpty = true) {
		var list = anyHarpoonHolderListener.value;
		list.Remove(value);
		if (removeComponentWhenEmpty && list.Count == 0) {
			RemoveAnyHarpoonHolderListener();
		} else {
			ReplaceAnyHarpoonHolderListener(list);
		}
	}

	public AnyHarpoonHookListenerComponent anyHarpoonHookListener { get { return (AnyHarpoonHookListenerComponent)GetComponent(57); } }
	public bool hasAnyHarpoonHookListener { get { return HasComponent(57); } }

	/// <summary>
	/// Since only the reference is stored, passing a list already held by another component makes
	/// both components share one List instance, and a later single-listener Add on either changes
	/// both.
	/// </summary>
	public void AddAnyHarpoonHookListener(List<IAnyHarpoonHookListener> newValue) {
		var index = 57;
		var component = (AnyHarpoonHookListenerComponent)CreateComponent(index, typeof(AnyHarpoonHookListenerComponent));
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceAnyHarpoonHookListener(List<IAnyHarpoonHookListener> newValue) {
		var index = 57;
		var component = (AnyHarpoonHookListenerComponent)CreateComponent(index, typeof(AnyHarpoonHookListenerComponent));
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveAnyHarpoonHookListener() {
		RemoveComponent(57);
	}

	public void AddAnyHarpoonHookListener(IAnyHarpoonHookListener value) {
		var list = hasAnyHarpoonHookListener ? anyHarpoonHookListener.value : new List<IAnyHarpoonHookListener>();
		list.Add(value);
		ReplaceAnyHarpoonHookListener(list);
	}

	/// <summary>
	/// Example: after A was added twice the list is [A, A]. One removal leaves [A] with count 1, so
	/// the component at slot 57 is replaced, not removed.
	/// </summary>
	public void RemoveAnyHarpoonHookListener(IAnyHarpoonHookListener value, bool removeComponentWhenEmpty = true) {
		var list = anyHarpoonHookListener.value;
		list.Remove(value);
		if (removeComponentWhenEmpty && list.Count == 0) {
			RemoveAnyHarpoonHookListener();
		} else {
			ReplaceAnyHarpoonHookListener(list);
		}
	}

	public AnyHealingShieldElementListenerComponent anyHealingShieldElementListener { get { return (AnyHealingShieldElementListenerComponent)GetComponent(58); } }
	public bool hasAnyHealingShieldElementListener { get { return HasComponent(58); } }

	public void AddAnyHealingShieldElementListener(List<IAnyHealingShieldElementListener> newValue) {
		var index = 58;
		var component = (AnyHealingShieldElementListenerComponent)CreateComponent(index, typeof(AnyHealingShieldElementListenerComponent));
		component.value = newValue;
		AddComponent(index, component);
	}

	/// <summary>
	/// The single-listener methods pass back the same list they read, so the new component at slot
	/// 58 holds the very list the old one held.
	/// </summary>
	public void ReplaceAnyHealingShieldElementListener(List<IAnyHealingShieldElementListener> newValue) {
		var index = 58;
		var component = (AnyHealingShieldElementListenerComponent)CreateComponent(index, typeof(AnyHealingShieldElementListenerComponent));
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveAnyHealingShieldElementListener() {
		RemoveComponent(58);
	}

	public void AddAnyHealingShieldElementListener(IAnyHealingShieldElementListener value) {
		var list = hasAnyHealingShieldElementListener ? anyHealingShieldElementListener.value : new List<IAnyHealingShieldElementListener>();
		list.Add(value);
		ReplaceAnyHealingShieldElementListener(list);
	}

	/// <summary>
	/// removeComponentWhenEmpty only matters when the count reaches zero. Any nonzero count takes
	/// the replace branch whatever the flag is.
	/// </summary>
	public void RemoveAnyHealingShieldElementListener(IAnyHealingShieldElementListener value, bool removeComponentWhenEmpty = true) {
		var list = anyHealingShieldElementListener.value;
		list.Remove(value);
		if (removeComponentWhenEmpty && list.Count == 0) {
			RemoveAnyHealingShieldElementListener();
		} else {
			ReplaceAnyHealingShieldElementListener(list);
		}
	}

	public AnyMineElementListenerComponent anyMineElementListener { get { return (AnyMineElementListenerComponent)GetComponent(59); } }
	public bool hasAnyMineElementListener { get { return HasComponent(59); } }

	/// <summary>
	/// Meant for an entity that does not yet hold slot 59. The single-listener Add never calls this
	/// method and goes through Replace instead.
	/// </summary>
	public void AddAnyMineElementListener(List<IAnyMineElementListener> newValue) {
		var index = 59;
		var component = (AnyMineElementListenerComponent)CreateComponent(index, typeof(AnyMineElementListenerComponent));
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceAnyMineElementListener(List<IAnyMineElementListener> newValue) {
		var index = 59;
		var component = (AnyMineElementListenerComponent)CreateComponent(index, typeof(AnyMineElementListenerComponent));
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveAnyMineElementListener() {
		RemoveComponent(59);
	}

	public void AddAnyMineElementListener(IAnyMineElementListener value) {
		var list = hasAnyMineElementListener ? anyMineElementListener.value : new List<IAnyMineElementListener>();
		list.Add(value);
		ReplaceAnyMineElementListener(list);
	}

	/// <summary>
	/// Removing a listener that was never registered leaves the count unchanged. A nonempty list is
	/// then replaced as it is, while an empty one kept by an earlier false flag is now removed
	/// under the default flag.
	/// </summary>
	public void RemoveAnyMineElementListener(IAnyMineElementListener value, bool removeComponentWhenEmpty = true) {
		var list = anyMineElementListener.value;
		list.Remove(value);
		if (removeComponentWhenEmpty && list.Count == 0) {
			RemoveAnyMineElementListener();
		} else {
			ReplaceAnyMineElementListener(list);
		}
	}

	public AnyPreparationShockListenerComponent anyPreparationShockListener { get { return (AnyPreparationShockListenerComponent)GetComponent(60); } }
	public bool hasAnyPreparationShockListener { get { return HasComponent(60); } }

	public void AddAnyPreparationShockListener(List<IAnyPreparationShockListener> newValue) {
		var index = 60;
		var component = (AnyPreparationShockListenerComponent)CreateComponent(index, typeof(AnyPreparationShockListenerComponent));
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceAnyPreparationShockListener(List<IAnyPreparationShockListener> newValue) {
		var index = 60;
		var component = (AnyPreparationShockListenerComponent)CreateComponent(index, typeof(AnyPreparationShockListenerComponent));
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveAnyPreparationShockListener() {
		RemoveComponent(60);
	}

	/// <summary>
	/// If an earlier remove with false left an empty list, the has check is true, so the listener
	/// is appended to that same list rather than to a new one.
	/// </summary>
	public void AddAnyPreparationShockListener(IAnyPreparationShockListener value) {
		var list = hasAnyPreparationShockListener ? anyPreparationShockListener.value : new List<IAnyPreparationShockListener>();
		list.Add(value);
		ReplaceAnyPreparationShockListener(list);
	}

	public void RemoveAnyPreparationShockListener(IAnyPreparationShockListener value, bool removeComponentWhenEmpty = true) {
		var list = anyPreparationShockListener.value;
		list.Remove(value);
		if (removeComponentWhenEmpty && list.Count == 0) {
			RemoveAnyPreparationShockListener();
		} else {
			ReplaceAnyPreparationShockListener(list);
		}
	}

	/// <summary>
	/// Slot 61. The component's value field is the live list that the single-listener methods below
	/// mutate.
	/// </summary>
	public AnyRegenerationListenerComponent anyRegenerationListener { get { return (AnyRegenerationListenerComponent)GetComponent(61); } }
	public bool hasAnyRegenerationListener { get { return HasComponent(61); } }

	public void AddAnyRegenerationListener(List<IAnyRegenerationListener> newValue) {
		var index = 61;
		var component = (AnyRegenerationListenerComponent)CreateComponent(index, typeof(AnyRegenerationListenerComponent));
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceAnyRegenerationListener(List<IAnyRegenerationListener> newValue) {
		var index = 61;
		var component = (AnyRegenerationListenerComponent)CreateComponent(index, typeof(AnyRegenerationListenerComponent));
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveAnyRegenerationListener() {
		RemoveComponent(61);
	}

	public void AddAnyRegenerationListener(IAnyRegenerationListener value) {
		var list = hasAnyRegenerationListener ? anyRegenerationListener.value : new List<IAnyRegenerationListener>();
		list.Add(value);
		ReplaceAnyRegenerationListener(list);
	}

	/// <summary>
	/// The list is changed before the count is tested, so the test sees the removal. Testing first
	/// would keep a component with an empty list or remove one that still holds a listener.
	/// </summary>
	public void RemoveAnyRegenerationListener(IAnyRegenerationListener value, bool removeComponentWhenEmpty = true) {
		var list = anyRegenerationListener.value;
		list.Remove(value);
		if (removeComponentWhenEmpty && list.Count == 0) {
			RemoveAnyRegenerationListener();
		} else {
			ReplaceAnyRegenerationListener(list);
		}
	}

	/// <summary>
	/// Slot 62 holds the rocket drop wait time remaining listeners. The getter returns the
	/// component object itself, not a copy of its list.
	/// </summary>
	public AnyRocketDropWaitTimeRemainingListenerComponent anyRocketDropWaitTimeRemainingListener { get { return (AnyRocketDropWaitTimeRemainingListenerComponent)GetComponent(62); } }
	public bool hasAnyRocketDropWaitTimeRemainingListener { get { return HasComponent(62); } }

	public void AddAnyRocketDropWaitTimeRemainingListener(List<IAnyRocketDropWaitTimeRemainingListener> newValue) {
		var index = 62;
		var component = (AnyRocketDropWaitTimeRemainingListenerComponent)CreateComponent(index, typeof(AnyRocketDropWaitTimeRemainingListenerComponent));
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceAnyRocketDropWaitTimeRemainingListener(List<IAnyRocketDropWaitTimeRemainingListener> newValue) {
		var index = 62;
		var component = (AnyRocketDropWaitTimeRemainingListenerComponent)CreateComponent(index, typeof(AnyRocketDropWaitTimeRemainingListenerComponent));
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveAnyRocketDropWaitTimeRemainingListener() {
		RemoveComponent(62);
	}

	public void AddAnyRocketDropWaitTimeRemainingListener(IAnyRocketDropWaitTimeRemainingListener value) {
		var list = hasAnyRocketDropWaitTimeRemainingListener ? anyRocketDropWaitTimeRemainingListener.value : new List<IAnyRocketDropWaitTimeRemainingListener>();
		list.Add(value);
		ReplaceAnyRocketDropWaitTimeRemainingListener(list);
	}

	/// <summary>
	/// Example: the list [X] with removeComponentWhenEmpty false leaves count 0, but the flag sends
	/// it to the replace branch, so slot 62 keeps a component with an empty list.
	/// </summary>
	public void RemoveAnyRocketDropWaitTimeRemainingListener(IAnyRocketDropWaitTimeRemainingListener value, bool removeComponentWhenEmpty = true) {
		var list = anyRocketDropWaitTimeRemainingListener.value;
		list.Remove(value);
		if (removeComponentWhenEmpty && list.Count == 0) {
			RemoveAnyRocketDropWaitTimeRemainingListener();
		} else {
			ReplaceAnyRocketDropWaitTimeRemainingListener(list);
		}
	}

	public AnyRocketElementListenerComponent anyRocketElementListener { get { return (AnyRocketElementListenerComponent)GetComponent(63); } }
	public bool hasAnyRocketElementListener { get { return HasComponent(63); } }

	public void AddAnyRocketElementListener(List<IAnyRocketElementListener> newValue) {
		var index = 63;
		var component = (AnyRocketElementListenerComponent)CreateComponent(index, typeof(AnyRocketElementListenerComponent));
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceAnyRocketElementListener(List<IAnyRocketElementListener> newValue) {
		var index = 63;
		var component = (AnyRocketElementListenerComponent)CreateComponent(index, typeof(AnyRocketElementListenerComponent));
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveAnyRocketElementListener() {
		RemoveComponent(63);
	}

	/// <summary>
	/// Example: two different listeners added one after the other give [P, Q] in insertion order,
	/// since List.Add appends at the end.
	/// </summary>
	public void AddAnyRocketElementListener(IAnyRocketElementListener value) {
		var list = hasAnyRocketElementListener ? anyRocketElementListener.value : new List<IAnyRocketElementListener>();
		list.Add(value);
		ReplaceAnyRocketElementListener(list);
	}

	/// <summary>
	/// Expects slot 63 to be present, because the list is read before any check.
	/// </summary>
	public void RemoveAnyRocketElementListener(IAnyRocketElementListener value, bool removeComponentWhenEmpty = true) {
		var list = anyRocketElementListener.value;
		list.Remove(value);
		if (removeComponentWhenEmpty && list.Count == 0) {
			RemoveAnyRocketElementListener();
		} else {
			ReplaceAnyRocketElementListener(list);
		}
	}

	public AnyRocketFlameListenerComponent anyRocketFlameListener { get { return (AnyRocketFlameListenerComponent)GetComponent(64); } }
	public bool hasAnyRocketFlameListener { get { return HasComponent(64); } }

	public void AddAnyRocketFlameListener(List<IAnyRocketFlameListener> newValue) {
		var index = 64;
		var component = (AnyRocketFlameListenerComponent)CreateComponent(index, typeof(AnyRocketFlameListenerComponent));
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceAnyRocketFlameListener(List<IAnyRocketFlameListener> newValue) {
		var index = 64;
		var component = (AnyRocketFlameListenerComponent)CreateComponent(index, typeof(AnyRocketFlameListenerComponent));
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveAnyRocketFlameListener() {
		RemoveComponent(64);
	}

	/// <summary>
	/// A first call builds a new list because hasAnyRocketFlameListener is false. Every later call
	/// appends to that stored list and replaces slot 64 with it.
	/// </summary>
	public void AddAnyRocketFlameListener(IAnyRocketFlameListener value) {
		var list = hasAnyRocketFlameListener ? anyRocketFlameListener.value : new List<IAnyRocketFlameListener>();
		list.Add(value);
		ReplaceAnyRocketFlameListener(list);
	}

	/// <summary>
	/// Only the first matching entry is removed, so a listener added twice needs two calls before
	/// it is gone from slot 64's list.
	/// </summary>
	public void RemoveAnyRocketFlameListener(IAnyRocketFlameListener value, bool removeComponentWhenEmpty = true) {
		var list = anyRocketFlameListener.value;
		list.Remove(value);
		if (removeComponentWhenEmpty && list.Count == 0) {
			RemoveAnyRocketFlameListener();
		} else {
			ReplaceAnyRocketFlameListener(list);
		}
	}

	/// <summary>
	/// Slot 65. The number here must stay equal to the one used by the add, replace and remove
	/// methods for rocket swarm element listeners.
	/// </summary>
	public AnyRocketSwarmElementListenerComponent anyRocketSwarmElementListener { get { return (AnyRocketSwarmElementListenerComponent)GetComponent(65); } }
	public bool hasAnyRocketSwarmElementListener { get { return HasComponent(65); } }

	public void AddAnyRocketSwarmElementListener(List<IAnyRocketSwarmElementListener> newValue) {
		var index = 65;
		var component = (AnyRocketSwarmElementListenerComponent)CreateComponent(index, typeof(AnyRocketSwarmElementListenerComponent));
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceAnyRocketSwarmElementListener(List<IAnyRocketSwarmElementListener> newValue) {
		var index = 65;
		var component = (AnyRocketSwarmElementListenerComponent)CreateComponent(index, typeof(AnyRocketSwarmElementListenerComponent));
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveAnyRocketSwarmElementListener() {
		RemoveComponent(65);
	}

	/// <summary>
	/// Reuses the stored list when present, so references held elsewhere to that list see the new
	/// listener too.
	/// </summary>
	public void AddAnyRocketSwarmElementListener(IAnyRocketSwarmElementListener value) {
		var list = hasAnyRocketSwarmElementListener ? anyRocketSwarmElementListener.value : new List<IAnyRocketSwarmElementListener>();
		list.Add(value);
		ReplaceAnyRocketSwarmElementListener(list);
	}

	public void RemoveAnyRocketSwarmElementListener(IAnyRocketSwarmElementListener value, bool removeComponentWhenEmpty = true) {
		var list = anyRocketSwarmElementListener.value;
		list.Remove(value);
		if (removeComponentWhenEmpty && list.Count == 0) {
			RemoveAnyRocketSwarmElementListener();
		} else {
			ReplaceAnyRocketSwarmElementListener(list);
		}
	}

	public AnyShieldElementListenerComponent anyShieldElementListener { get { return (AnyShieldElementListenerComponent)GetComponent(66); } }
	public bool hasAnyShieldElementListener { get { return HasComponent(66); } }

	public void AddAnyShieldElementListener(List<IAnyShieldElementListener> newValue) {
		var index = 66;
		var component = (AnyShieldElementListenerComponent)CreateComponent(index, typeof(AnyShieldElementListenerComponent));
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceAnyShieldElementListener(List<IAnyShieldElementListener> newValue) {
		var index = 66;
		var component = (AnyShieldElementListenerComponent)CreateComponent(index, typeof(AnyShieldElementListenerComponent));
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveAnyShieldElementListener() {
		RemoveComponent(66);
	}

	public void AddAnyShieldElementListener(IAnyShieldElementListener value) {
		var list = hasAnyShieldElementListener ? anyShieldElementListener.value : new List<IAnyShieldElementListener>();
		list.Add(value);
		ReplaceAnyShieldElementListener(list);
	}

	/// <summary>
	/// With the default flag, the component at slot 66 disappears as soon as its last listener is
	/// removed. Pass false to keep it on the entity with an empty list.
	/// </summary>
	public void RemoveAnyShieldElementListener(IAnyShieldElementListener value, bool removeComponentWhenEmpty = true) {
		var list = anyShieldElementListener.value;
		list.Remove(value);
		if (removeComponentWhenEmpty && list.Count == 0) {
			RemoveAnyShieldElementListener();
		} else {
			ReplaceAnyShieldElementListener(list);
		}
	}

	/// <summary>
	/// Slot 67 holds the shield element removed listeners. It is separate from slot 66, so each
	/// kind keeps its own list and registrations do not overlap.
	/// </summary>
	public AnyShieldElementRemovedListenerComponent anyShieldElementRemovedListener { get { return (AnyShieldElementRemovedListenerComponent)GetComponent(67); } }
	public bool hasAnyShieldElementRemovedListener { get { return HasComponent(67); } }

	public void AddAnyShieldElementRemovedListener(List<IAnyShieldElementRemovedListener> newValue) {
		var index = 67;
		var component = (AnyShieldElementRemovedListenerComponent)CreateComponent(index, typeof(AnyShieldElementRemovedListenerComponent));
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceAnyShieldElementRemovedListener(List<IAnyShieldElementRemovedListener> newValue) {
		var index = 67;
		var component = (AnyShieldElementRemovedListenerComponent)CreateComponent(index, typeof(AnyShieldElementRemovedListenerComponent));
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveAnyShieldElementRemovedListener() {
		RemoveComponent(67);
	}

	public void AddAnyShieldElementRemovedListener(IAnyShieldElementRemovedListener value) {
		var list = hasAnyShieldElementRemovedListener ? anyShieldElementRemovedListener.value : new List<IAnyShieldElementRemovedListener>();
		list.Add(value);
		ReplaceAnyShieldElementRemovedListener(list);
	}

	/// <summary>
	/// Reads slot 67 without a has check, so callers must know the component exists before removing
	/// a listener.
	/// </summary>
	public void RemoveAnyShieldElementRemovedListener(IAnyShieldElementRemovedListener value, bool removeComponentWhenEmpty = true) {
		var list = anyShieldElementRemovedListener.value;
		list.Remove(value);
		if (removeComponentWhenEmpty && list.Count == 0) {
			RemoveAnyShieldElementRemovedListener();
		} else {
			ReplaceAnyShieldElementRemovedListener(list);
		}
	}

	public AnyShockHitElementListenerComponent anyShockHitElementListener { get { return (AnyShockHitElementListenerComponent)GetComponent(68); } }
	public bool hasAnyShockHitElementListener { get { return HasComponent(68); } }

	public void AddAnyShockHitElementListener(List<IAnyShockHitElementListener> newValue) {
		var index = 68;
		var component = (AnyShockHitElementListenerComponent)CreateComponent(index, typeof(AnyShockHitElementListenerComponent));
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceAnyShockHitElementListener(List<IAnyShockHitElementListener> newValue) {
		var index = 68;
		var component = (AnyShockHitElementListenerComponent)CreateComponent(index, typeof(AnyShockHitElementListenerComponent));
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveAnyShockHitElementListener() {
		RemoveComponent(68);
	}

	/// <summary>
	/// Adding through this method rather than the list-taking Add avoids attaching a second
	/// component when slot 68 is already held. The has check picks the stored list, and Replace
	/// writes it back.
	/// </summary>
	public void AddAnyShockHitElementListener(IAnyShockHitElementListener value) {
		var list = hasAnyShockHitElementListener ? anyShockHitElementListener.value : new List<IAnyShockHitElementListener>();
		list.Add(value);
		ReplaceAnyShockHitElementListener(list);
	}

	public void RemoveAnyShockHitElementListener(IAnyShockHitElementListener value, bool removeComponentWhenEmpty = true) {
		var list = anyShockHitElementListener.value;
		list.Remove(value);
		if (removeComponentWhenEmpty && list.Count == 0) {
			RemoveAnyShockHitElementListener();
		} else {
			ReplaceAnyShockHitElementListener(list);
		}
	}

	/// <summary>
	/// Slot 69 is the highest slot among these kinds. The getter casts the stored component to
	/// AnySpikesElementListenerComponent.
	/// </summary>
	public AnySpikesElementListenerComponent anySpikesElementListener { get { return (AnySpikesElementListenerComponent)GetComponent(69); } }
	public bool hasAnySpikesElementListener { get { return HasComponent(69); } }

	public void AddAnySpikesElementListener(List<IAnySpikesElementListener> newValue) {
		var index = 69;
		var component = (AnySpikesElementListenerComponent)CreateComponent(index, typeof(AnySpikesElementListenerComponent));
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceAnySpikesElementListener(List<IAnySpikesElementListener> newValue) {
		var index = 69;
		var component = (AnySpikesElementListenerComponent)CreateComponent(index, typeof(AnySpikesElementListenerComponent));
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveAnySpikesElementListener() {
		RemoveComponent(69);
	}

	public void AddAnySpikesElementListener(IAnySpikesElementListener value) {
		var list = hasAnySpikesElementListener ? anySpikesElementListener.value : new List<IAnySpikesElementListener>();
		list.Add(value);
		ReplaceAnySpikesElementListener(list);
	}

	/// <summary>
	/// Example: [S, T] minus S leaves [T] and replaces slot 69. Minus T then empties the list,
	/// which removes the component unless false was passed.
	/// </summary>
	public void RemoveAnySpikesElementListener(IAnySpikesElementListener value, bool removeComponentWhenEmpty = true) {
		var list = anySpikesElementListener.value;
		list.Remove(value);
		if (removeComponentWhenEmpty && list.Count == 0) {
			RemoveAnySpikesElementListener();
		} else {
			ReplaceAnySpikesElementListener(list);
		}
	}
}
