public enum LLTransactionState
{
    Failed,
    Purchased,
    RePurchased,
    Restored
}

public enum LLPurchaseValidationState
{
    Undefined,
    Valid,
    Invalid,
    EmptyInApp
}

public struct LLPurchaseCallbackInfo
{
    public string productID;
    public string rewardID;
    public string transactionID;
    public LLTransactionState transactionState;
    public LLPurchaseValidationState validationState;
}
