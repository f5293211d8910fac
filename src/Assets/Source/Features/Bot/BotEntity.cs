/*
 * An Entitas entity for bots with typed accessors for eight components, each at a fixed index from
 * 0 to 7: a pending bot action, three listener lists, two cyclic providers, the handling car and a
 * time scale. Every component uses the same pattern: a getter that casts the stored component, a
 * has-check, Add and Replace that fill a freshly created component, and Remove. The three listener
 * components also get single-listener helpers that edit the stored list and then call Replace, so
 * each change goes through the entity's component-replaced path. Each index literal is repeated in
 * every member of its group, so all of them must change together.
 */
using System.Collections.Generic;
using Entitas;

public sealed class BotEntity : Entity, ITimeScaleTarget, IHandlerEntity, ITimeScaleEntity {

	/// <summary>
	/// Read this only after hasBotAction is true; the cast assumes whatever sits at index 0 is a
	/// BotActionComponent.
	/// </summary>
	public BotActionComponent botAction { get { return (BotActionComponent)GetComponent(0); } }
	public bool hasBotAction { get { return HasComponent(0); } }

	/// <summary>
	/// Add expects the component to be absent, whereas Replace below also works when it is already
	/// present.
	/// </summary>
	public void AddBotAction(CardType newAbilityType, float newTimeBefore) {
		int index = 0;
		// CreateComponent can hand back a pooled instance from earlier use, so every field is
		// assigned before the component is attached.
		BotActionComponent component = (BotActionComponent)CreateComponent(index, typeof(BotActionComponent));
		component.abilityType = newAbilityType;
		component.timeBefore = newTimeBefore;
		AddComponent(index, component);
	}

	public void ReplaceBotAction(CardType newAbilityType, float newTimeBefore) {
		int index = 0;
		BotActionComponent component = (BotActionComponent)CreateComponent(index, typeof(BotActionComponent));
		component.abilityType = newAbilityType;
		component.timeBefore = newTimeBefore;
		// Replace attaches a new component instance rather than editing the old one in place, so
		// the stored fields always come from this call.
		ReplaceComponent(index, component);
	}

	public void RemoveBotAction() {
		RemoveComponent(0);
	}

	public BotHandlerRemovedListenerComponent botHandlerRemovedListener { get { return (BotHandlerRemovedListenerComponent)GetComponent(1); } }
	public bool hasBotHandlerRemovedListener { get { return HasComponent(1); } }

	public void AddBotHandlerRemovedListener(List<IBotHandlerRemovedListener> newValue) {
		int index = 1;
		BotHandlerRemovedListenerComponent component = (BotHandlerRemovedListenerComponent)CreateComponent(index, typeof(BotHandlerRemovedListenerComponent));
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceBotHandlerRemovedListener(List<IBotHandlerRemovedListener> newValue) {
		int index = 1;
		BotHandlerRemovedListenerComponent component = (BotHandlerRemovedListenerComponent)CreateComponent(index, typeof(BotHandlerRemovedListenerComponent));
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveBotHandlerRemovedListener() {
		RemoveComponent(1);
	}

	/// <summary>
	/// Reuses the stored list if there is one, or starts a new list; duplicates are not filtered,
	/// so adding the same listener twice stores it twice.
	/// </summary>
	public void AddBotHandlerRemovedListener(IBotHandlerRemovedListener value) {
		List<IBotHandlerRemovedListener> listeners = hasBotHandlerRemovedListener ? botHandlerRemovedListener.value : new List<IBotHandlerRemovedListener>();
		listeners.Add(value);
		// Replace is called even though the list object may be the same one already stored, so the
		// change still goes through the replace path.
		ReplaceBotHandlerRemovedListener(listeners);
	}

	/// <summary>
	/// Requires the component to exist, since its value is read without a has-check. Removing a
	/// listener that is not in the list leaves the list as it was, but it still goes through
	/// Replace.
	/// </summary>
	public void RemoveBotHandlerRemovedListener(IBotHandlerRemovedListener value, bool removeComponentWhenEmpty = true) {
		List<IBotHandlerRemovedListener> listeners = botHandlerRemovedListener.value;
		listeners.Remove(value);
		// For example, a list holding one listener drops to Count 0 and the whole component is
		// removed; with removeComponentWhenEmpty false the component stays, holding an empty list.
		if (removeComponentWhenEmpty && listeners.Count == 0) {
			RemoveBotHandlerRemovedListener();
		} else {
			ReplaceBotHandlerRemovedListener(listeners);
		}
	}

	public BotPresetProviderComponent botPresetProvider { get { return (BotPresetProviderComponent)GetComponent(2); } }
	public bool hasBotPresetProvider { get { return HasComponent(2); } }

	public void AddBotPresetProvider(CyclicObjectProvider<BotPreset> newValue) {
		int index = 2;
		BotPresetProviderComponent component = (BotPresetProviderComponent)CreateComponent(index, typeof(BotPresetProviderComponent));
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceBotPresetProvider(CyclicObjectProvider<BotPreset> newValue) {
		int index = 2;
		BotPresetProviderComponent component = (BotPresetProviderComponent)CreateComponent(index, typeof(BotPresetProviderComponent));
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveBotPresetProvider() {
		RemoveComponent(2);
	}

	public BotShellProviderComponent botShellProvider { get { return (BotShellProviderComponent)GetComponent(3); } }
	public bool hasBotShellProvider { get { return HasComponent(3); } }

	public void AddBotShellProvider(CyclicObjectProvider<BotShell> newValue) {
		int index = 3;
		BotShellProviderComponent component = (BotShellProviderComponent)CreateComponent(index, typeof(BotShellProviderComponent));
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceBotShellProvider(CyclicObjectProvider<BotShell> newValue) {
		int index = 3;
		BotShellProviderComponent component = (BotShellProviderComponent)CreateComponent(index, typeof(BotShellProviderComponent));
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveBotShellProvider() {
		RemoveComponent(3);
	}

	public BotTimeScaleListenerComponent botTimeScaleListener { get { return (BotTimeScaleListenerComponent)GetComponent(4); } }
	public bool hasBotTimeScaleListener { get { return HasComponent(4); } }

	public void AddBotTimeScaleListener(List<IBotTimeScaleListener> newValue) {
		int index = 4;
		BotTimeScaleListenerComponent component = (BotTimeScaleListenerComponent)CreateComponent(index, typeof(BotTimeScaleListenerComponent));
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceBotTimeScaleListener(List<IBotTimeScaleListener> newValue) {
		int index = 4;
		BotTimeScaleListenerComponent component = (BotTimeScaleListenerComponent)CreateComponent(index, typeof(BotTimeScaleListenerComponent));
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveBotTimeScaleListener() {
		RemoveComponent(4);
	}

	/// <summary>
	/// Same append-then-replace pattern as the handler-removed listeners, applied to the list at
	/// index 4.
	/// </summary>
	public void AddBotTimeScaleListener(IBotTimeScaleListener value) {
		List<IBotTimeScaleListener> listeners = hasBotTimeScaleListener ? botTimeScaleListener.value : new List<IBotTimeScaleListener>();
		listeners.Add(value);
		ReplaceBotTimeScaleListener(listeners);
	}

	/// <summary>
	/// Same rules as the handler-removed version: the component must exist, and an empty list
	/// removes it unless the flag is false.
	/// </summary>
	public void RemoveBotTimeScaleListener(IBotTimeScaleListener value, bool removeComponentWhenEmpty = true) {
		List<IBotTimeScaleListener> listeners = botTimeScaleListener.value;
		listeners.Remove(value);
		if (removeComponentWhenEmpty && listeners.Count == 0) {
			RemoveBotTimeScaleListener();
		} else {
			ReplaceBotTimeScaleListener(listeners);
		}
	}

	public BotTimeScaleRemovedListenerComponent botTimeScaleRemovedListener { get { return (BotTimeScaleRemovedListenerComponent)GetComponent(5); } }
	public bool hasBotTimeScaleRemovedListener { get { return HasComponent(5); } }

	public void AddBotTimeScaleRemovedListener(List<IBotTimeScaleRemovedListener> newValue) {
		int index = 5;
		BotTimeScaleRemovedListenerComponent component = (BotTimeScaleRemovedListenerComponent)CreateComponent(index, typeof(BotTimeScaleRemovedListenerComponent));
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceBotTimeScaleRemovedListener(List<IBotTimeScaleRemovedListener> newValue) {
		int index = 5;
		BotTimeScaleRemovedListenerComponent component = (BotTimeScaleRemovedListenerComponent)CreateComponent(index, typeof(BotTimeScaleRemovedListenerComponent));
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveBotTimeScaleRemovedListener() {
		RemoveComponent(5);
	}

	/// <summary>
	/// Append-then-replace for the list at index 5; a new list is created when the component is
	/// absent.
	/// </summary>
	public void AddBotTimeScaleRemovedListener(IBotTimeScaleRemovedListener value) {
		List<IBotTimeScaleRemovedListener> listeners = hasBotTimeScaleRemovedListener ? botTimeScaleRemovedListener.value : new List<IBotTimeScaleRemovedListener>();
		listeners.Add(value);
		ReplaceBotTimeScaleRemovedListener(listeners);
	}

	/// <summary>
	/// Throws via the getter if the index 5 component is absent, because the list is read directly.
	/// </summary>
	public void RemoveBotTimeScaleRemovedListener(IBotTimeScaleRemovedListener value, bool removeComponentWhenEmpty = true) {
		List<IBotTimeScaleRemovedListener> listeners = botTimeScaleRemovedListener.value;
		listeners.Remove(value);
		if (removeComponentWhenEmpty && listeners.Count == 0) {
			RemoveBotTimeScaleRemovedListener();
		} else {
			ReplaceBotTimeScaleRemovedListener(listeners);
		}
	}

	public HandlerComponent handler { get { return (HandlerComponent)GetComponent(6); } }
	public bool hasHandler { get { return HasComponent(6); } }

	/// <summary>
	/// Stores a reference to a CarEntity from another context; nothing here keeps it in sync if
	/// that entity is destroyed.
	/// </summary>
	public void AddHandler(CarEntity newValue) {
		int index = 6;
		HandlerComponent component = (HandlerComponent)CreateComponent(index, typeof(HandlerComponent));
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceHandler(CarEntity newValue) {
		int index = 6;
		HandlerComponent component = (HandlerComponent)CreateComponent(index, typeof(HandlerComponent));
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveHandler() {
		RemoveComponent(6);
	}

	public TimeScaleComponent timeScale { get { return (TimeScaleComponent)GetComponent(7); } }
	public bool hasTimeScale { get { return HasComponent(7); } }

	/// <summary>
	/// Stores the raw float; no range is enforced here, so zero or negative values pass through
	/// unchanged.
	/// </summary>
	public void AddTimeScale(float newValue) {
		int index = 7;
		TimeScaleComponent component = (TimeScaleComponent)CreateComponent(index, typeof(TimeScaleComponent));
		component.value = newValue;
		AddComponent(index, component);
	}

	public void ReplaceTimeScale(float newValue) {
		int index = 7;
		TimeScaleComponent component = (TimeScaleComponent)CreateComponent(index, typeof(TimeScaleComponent));
		component.value = newValue;
		ReplaceComponent(index, component);
	}

	public void RemoveTimeScale() {
		RemoveComponent(7);
	}
}
