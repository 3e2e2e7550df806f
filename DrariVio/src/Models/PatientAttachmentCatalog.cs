/*
 * Five catalog values numbered 1 to 5, so default zero matches none.
 */
namespace DrariVio.Models
{
    public enum PatientAttachmentCatalog
    {
        Catalog1 = 1,
        Catalog2 = 2,
        Catalog3 = 3,
        Catalog4 = 4,
        Catalog5 = 5
    }
}
