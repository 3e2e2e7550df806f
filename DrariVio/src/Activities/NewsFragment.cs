/*
 * Empty fragment that the discovery screen shows for its news tab.
 */
namespace DrariVio.Activities
{
    public class NewsFragment : Common.BaseFragment
    {
    }
}
