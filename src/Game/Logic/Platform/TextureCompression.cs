/*
 * Texture compression formats. ETC1 is zero and so is the default.
 */
namespace Game.Logic.Platform
{
    public enum TextureCompression
    {
        ETC1,
        ATC,
        PVRTC,
        DXT
    }
}
