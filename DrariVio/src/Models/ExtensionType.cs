/*
 * Three members, Report, Checkup and GLU, numbered 0 to 2 implicitly.
 */
namespace DrariVio.Models
{
    public enum ExtensionType
    {
        Report,
        Checkup,
        GLU
    }
}
