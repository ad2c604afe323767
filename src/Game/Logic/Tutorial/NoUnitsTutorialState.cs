/*
 * Tutorial steps: None and TestForVariant come first, followed by four variant chains that each
 * end in an End state. Values follow declaration order from zero.
 */
namespace Game.Logic.Tutorial
{
    public enum NoUnitsTutorialState
    {
        None,

        TestForVariant,

        /// <summary>
        /// Variant 1 takes 2 to 7, Variant 2 takes 8 to 13, Variant 3 takes 14 to 18, and Variant 4
        /// takes 19 to 23. Inserting a state renumbers every state after it.
        /// </summary>
        Variant1HireSoldier,
        Variant1SelectOffice,
        Variant1SelectHire,
        Variant1SelectFireTeam,
        Variant1SelectFinish,
        Variant1End,

        Variant2RearmSoldier,
        Variant2SelectBarrack,
        Variant2SelectRearm,
        Variant2SelectTired,
        Variant2SelectFinish,
        Variant2End,

        Variant3FinishHire,
        Variant3SelectOffice,
        Variant3SelectHire,
        Variant3SelectFinish,
        Variant3End,

        Variant4FinishRearm,
        Variant4SelectBarrack,
        Variant4SelectRearm,
        Variant4SelectFinish,
        Variant4End
    }
}
