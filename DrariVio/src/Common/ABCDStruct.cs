/*
 * Holds four unsigned 32-bit words, A, B, C and D, together.
 */
namespace DrariVio.Common
{
    internal struct ABCDStruct
    {
        public uint A;
        public uint B;
        public uint C;
        public uint D;
    }
}
