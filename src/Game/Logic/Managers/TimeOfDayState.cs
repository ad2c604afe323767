namespace Game.Logic.Managers
{
    /// <summary>
    /// TimeOfDay states. Used to determine what palettes to use and daytime ambience
    /// </summary>
    public enum TimeOfDayState { Day, Night }
}
