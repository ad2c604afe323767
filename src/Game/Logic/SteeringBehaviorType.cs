namespace Game.Logic
{
    public enum SteeringBehaviorType
    {
        Brake,
        Seek,
        Arrive,
        FollowPath,
        Separation,
        Cohesion,
        CollisionAvoidance,
        KeepFormation,
        KeepAltitude,
        /// <summary>
        /// Should be used by air units that got destroyed to fall down into ground.
        /// </summary>
        Fall,

        /// <summary>
        /// _Count equals the number of behaviours before it, 10 here, only while it stays last.
        /// </summary>
        _Count
    };
}
