/*
 * Empty internal class that keeps the Print namespace declared.
 */
namespace MelreRo.FenneVex.Domain.Model.Print
{
    internal static class NamespaceMarker { }
}
