/*
 * Enum with two values, Now (0) and History (1).
 */
namespace DrariVio.DataSources
{
    public enum Category
    {
        Now = 0,
        History = 1,
    }
}
