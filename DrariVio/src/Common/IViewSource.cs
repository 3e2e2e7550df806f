/*
 * Declares one method, NotifyChanged, that implementers use to signal a change.
 */
using Newtonsoft.Json;
using DrariVio.Models;

namespace DrariVio.Common
{
    public interface IViewSource
    {
        void NotifyChanged();
    }

}
