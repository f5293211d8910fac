/*
 * Entitas components in which each class stores the subscriber list for one shop listener
 * interface, so one entity can carry several kinds of callback at once. Every class is marked
 * DontGenerate, which keeps it out of Entitas code generation. Each value field starts null
 * because it has no initializer.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class ShopActiveInScrollListenerComponent : IComponent {
    public List<IShopActiveInScrollListener> value;
}

/// <summary>
/// Paired by name with ShopActiveInScrollListenerComponent; the two are added independently.
/// </summary>
[DontGenerate(false)]
public sealed class ShopActiveInScrollRemovedListenerComponent : IComponent {
    public List<IShopActiveInScrollRemovedListener> value;
}

[DontGenerate(false)]
public sealed class ShopAdsResultListenerComponent : IComponent {
    public List<IShopAdsResultListener> value;
}

[DontGenerate(false)]
public sealed class ShopAnySelectedListenerComponent : IComponent {
    public List<IShopAnySelectedListener> value;
}

/// <summary>
/// Paired by name with ShopAnySelectedListenerComponent; an entity may hold either list, both, or
/// neither.
/// </summary>
[DontGenerate(false)]
public sealed class ShopAnySelectedRemovedListenerComponent : IComponent {
    public List<IShopAnySelectedRemovedListener> value;
}

[DontGenerate(false)]
public sealed class ShopAnyUiHandlerListenerComponent : IComponent {
    public List<IShopAnyUiHandlerListener> value;
}

[DontGenerate(false)]
public sealed class ShopCarDataListenerComponent : IComponent {
    public List<IShopCarDataListener> value;
}

[DontGenerate(false)]
public sealed class ShopCardDataListenerComponent : IComponent {
    public List<IShopCardDataListener> value;
}

[DontGenerate(false)]
public sealed class ShopPriceListenerComponent : IComponent {
    public List<IShopPriceListener> value;
}

[DontGenerate(false)]
public sealed class ShopTimeRemainingListenerComponent : IComponent {
    public List<IShopTimeRemainingListener> value;
}

/// <summary>
/// Paired by name with ShopTimeRemainingListenerComponent, with its own interface type.
/// </summary>
[DontGenerate(false)]
public sealed class ShopTimeRemainingRemovedListenerComponent : IComponent {
    public List<IShopTimeRemainingRemovedListener> value;
}

[DontGenerate(false)]
public sealed class ShopTimeValidationRequestedRemovedListenerComponent : IComponent {
    public List<IShopTimeValidationRequestedRemovedListener> value;
}

[DontGenerate(false)]
public sealed class ShopTimeValidationStatusListenerComponent : IComponent {
    public List<IShopTimeValidationStatusListener> value;
}

[DontGenerate(false)]
public sealed class ShopUiHandlerListenerComponent : IComponent {
    public List<IShopUiHandlerListener> value;
}
