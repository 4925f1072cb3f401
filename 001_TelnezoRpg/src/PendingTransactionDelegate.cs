/// <summary>The answer of a check for a store purchase left unfinished.</summary>
public delegate void PendingTransactionDelegate(bool hasPendingTransaction);
