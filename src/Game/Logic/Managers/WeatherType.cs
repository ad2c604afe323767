namespace Game.Logic.Managers
{
    /// <summary>
    /// Weather states. Used to determine what ambience and background volume to use
    /// </summary>
    public enum WeatherType { None, Rain, Snow, Mist, Storm }
}
