/*
 * Empty internal class that keeps the PostForm namespace declared.
 */
namespace MelreRo.FenneVex.Domain.Model.PostForm
{
    internal static class NamespaceMarker { }
}
