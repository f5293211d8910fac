public class CurrencyService : Service
{
    public CurrencyService(Contexts contexts) : base(contexts)
    {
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

        return coins == null ? 0 : coins[place - 1];
    }
}
