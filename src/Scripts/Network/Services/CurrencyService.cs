/// <summary>
/// Loads the coin, gem and gear balances from prefs into meta entities, defaulting to 0, and gives
/// per-place coin rewards, which only the Default game mode has.
/// </summary>
public class CurrencyService : Service
{
    public CurrencyService(Contexts contexts) : base(contexts)
    {
        CreateCurrencyEntity("K_COINS").isCoins = true;
        CreateCurrencyEntity("K_GEMS").isGems = true;
        CreateCurrencyEntity("K_GEARS").isGears = true;
    }

    // The player's balance of one currency, kept in prefs whenever it changes.
    private MetaEntity CreateCurrencyEntity(string key)
    {
        var prefsService = Services.sharedInstance.PrefsService;
        int value = prefsService.GetInt(key, 0);
        var entity = contexts.meta.CreateEntity();
        entity.AddInteger(value);
        entity.AddActualInteger(value);
        // The handler is attached after AddInteger, so loading a stored value does not write it
        // back; only later replacements with an IntegerComponent are saved.
        entity.OnComponentReplaced += (e, index, previousComponent, newComponent) =>
        {
            if (newComponent is IntegerComponent integer)
                prefsService.SetInt(key, integer.value);
        };
        return entity;
    }

    public int GetCoinsForPlace(int place, GameMode gameMode)
    {
        int[] coins = null;
        switch (gameMode)
        {
            case GameMode.Default:
                coins = Data.Currency.defaultCoinsForPlace;
                break;
        }

        // place is 1-based, so place 1 reads index 0; other modes give 0, and a place beyond the
        // array throws.
        return coins == null ? 0 : coins[place - 1];
    }
}
