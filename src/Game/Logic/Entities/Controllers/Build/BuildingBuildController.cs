namespace Game.Logic.Entities.Controllers.Build
{
    public class BuildingBuildController
    {
    }
}
