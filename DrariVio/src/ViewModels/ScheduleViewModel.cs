/*
 * Holds two schedule lists, one for current entries (Category.Now) and one for history
 * (Category.History), both created once when the view model is constructed.
 */
using DrariVio.DataSources;
using GalaSoft.MvvmLight;

namespace DrariVio.ViewModels
{
    public class ScheduleViewModel : ViewModelBase
    {
        public ScheduleDataSource NewScheduleDataSource { get; set; }

        public ScheduleDataSource HistoryScheduleDataSource { get; set; }

        public ScheduleViewModel()
        {
            NewScheduleDataSource = new ScheduleDataSource(Category.Now);
            HistoryScheduleDataSource = new ScheduleDataSource(Category.History);
        }
    }
}
