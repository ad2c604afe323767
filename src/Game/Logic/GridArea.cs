/*
 * A grid rectangle given by its origin and size, with an obstacle flag and a safe-area mask.
 */
namespace Game.Logic
{
    public struct GridArea
    {
        public int x;
        public int y;
        public int width;
        public int height;
        public bool obstacleArea;
        public SafeAreaType type;
    }
}
