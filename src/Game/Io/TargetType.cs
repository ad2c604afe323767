/*
 * Flag-style target set: Ground is 1, Air is 2 and All is 3. An unset 0 names no member.
 */
using Base.Io;



namespace Game.Io
{
    public enum TargetType
    {
        Ground = 1, 
        Air = 1 << 1,
        All = Ground | Air
    }
}
