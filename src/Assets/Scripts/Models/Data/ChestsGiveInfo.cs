// Value of the Meta ChestsGiveInfo component; nothing in the game reads a member of it.
public sealed class ChestsGiveInfo {
}
