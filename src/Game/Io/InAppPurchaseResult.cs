/*
 * Purchase outcomes; Success is 0 and therefore the default value.
 */
namespace Game.Io
{
    public enum InAppPurchaseResult
    {
        Success,
        Failure,
        ReceiptRepeated,
        ReceiptFake,
        ApprovedByError
    }
}
