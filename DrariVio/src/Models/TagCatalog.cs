/*
 * Two tag catalog values numbered 1 and 2, with no zero member.
 */
namespace DrariVio.Models
{
    public enum TagCatalog
    {
        TagCatalog1 = 1,
        TagCatalog2 = 2
    }
}
