// The store SDK wrapper's purchase types (a first-commit file, moved beside the LLStoreManager stand-in so that both sit in one assembly).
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
