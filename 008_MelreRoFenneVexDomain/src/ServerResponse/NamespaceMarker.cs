/*
 * Empty internal class that keeps the ServerResponse namespace declared.
 */
namespace MelreRo.FenneVex.Domain.ServerResponse
{
    internal static class NamespaceMarker { }
}
