using System.IO;

namespace IoMonkey
{
    /// <summary>
    /// Thrown when a stream gives an element count above the most that a reader accepts.
    /// </summary>
    public class ExcessiveArraySizeException : IOException
    {
        public ExcessiveArraySizeException(int maxSize, int size)
            : base("Array size " + size + " exceeds the maximum of " + maxSize)
        {
        }
    }
}
