namespace MelreRo.FenneVex.Common.Enum
{
  /// <summary>
  /// The cash plug-in imports this namespace but uses nothing from it; a namespace from a
  /// referenced assembly only exists if it holds a type, so this empty one keeps it there.
  /// </summary>
  internal static class EnumNamespace
  {
  }
}
