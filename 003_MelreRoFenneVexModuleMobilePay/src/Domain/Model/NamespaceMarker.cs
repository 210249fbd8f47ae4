namespace MelreRo.FenneVex.Module.MobilePay.Domain.Model
{
    /// <summary>
    /// CashUCPage imports this namespace but uses nothing from it; it exists only with a type in it.
    /// </summary>
    internal static class NamespaceMarker { }
}
