/*
 * Lists seven match-entry options: None, three FirstLetter styles and three whole-entry styles.
 */
namespace Components
{
    public enum MatchEntryStyle
    {
        None,
        FirstLetterInsensitive,
        FirstLetterExact,
        FirstLetterBestMatch,
        CompleteInsensitive,
        CompleteSensitive,
        ColpleteBestMatch
    }
}
