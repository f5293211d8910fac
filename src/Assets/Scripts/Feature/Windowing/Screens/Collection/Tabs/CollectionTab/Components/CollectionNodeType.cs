/// <summary>
/// Selects what a collection node lists: Card for cards, Shell for cars.
/// </summary>
public enum CollectionNodeType
{
	Card,
	Shell
}
