/*
 * Three-way include flag; Undefined is 0, so it is the default value.
 */
using Base.Io;
using Base.Io.Assets;


namespace Base.Assets
{
    public enum ResourceExcludeState
    {
        Undefined,
        Included,
        Excluded
    }
}
