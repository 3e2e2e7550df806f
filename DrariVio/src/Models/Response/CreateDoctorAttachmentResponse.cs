/*
 * Empty reply type with no properties, so it keeps no reply data.
 */
namespace DrariVio.Models.Response
{
    public class CreateDoctorAttachmentResponse
    {
    }
}
