/// <summary>
/// Holds string constants that name achievement and leaderboard identifiers, so other code refers
/// to them by name instead of repeating literals. Each value is a compile-time const, so code in
/// other assemblies embeds the value at build time and must be rebuilt if it changes.
/// </summary>
public static class GPGSIds
{
    public const string achievement_turquoise = "ACHIEVEMENT_TURQUOISE_ID";
    public const string achievement_amber = "ACHIEVEMENT_AMBER_ID";
    public const string achievement_emerald = "ACHIEVEMENT_EMERALD_ID";
    public const string achievement_amethyst = "ACHIEVEMENT_AMETHYST_ID";
    public const string leaderboard_stars_earned = "LEADERBOARD_STARS_EARNED_ID";
    public const string achievement_agate = "ACHIEVEMENT_AGATE_ID";
    public const string achievement_ruby = "ACHIEVEMENT_RUBY_ID";

    public const string achievement_bon_voyage = "ACHIEVEMENT_BON_VOYAGE_ID";

    public const string achievement_sapphire = "ACHIEVEMENT_SAPPHIRE_ID";
    public const string achievement_diamond = "ACHIEVEMENT_DIAMOND_ID";

    public const string achievement_journey_complete = "ACHIEVEMENT_JOURNEY_COMPLETE_ID";
}
