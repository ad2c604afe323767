/*
 * Undefined is 7, not 0, so default(FinishTargetAction) is BuildingBuild.
 */
namespace Game.Analytics
{
    public enum FinishTargetAction
    {
        BuildingBuild,
        BuildingUpgrade,
        UnitHire,
        UnitReinforce,
        EventBuild,
        FeatureUpgrade,
        ExchangeCommodity,
        Undefined
    }
}
