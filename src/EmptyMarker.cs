/// <summary>
/// An internal class with no members or behaviour of its own.
/// </summary>
internal class EmptyMarker {
}
