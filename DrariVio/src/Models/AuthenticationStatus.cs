/*
 * Enum with three states: Pending (0), Yes (1) and No (2).
 */
using DrariVio.Common;

namespace DrariVio.Models
{
    public enum AuthenticationStatus
    {
        Pending = 0,
        Yes = 1,
        No = 2
    }

}
