/*
 * Loads stored log entries from the app database into a bindable observable collection.
 */
using TordeRix.Models;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
  
namespace TordeRix.ViewModels
{
    public class LogsViewModel : BaseViewModel
    {
        ObservableCollection<Log> logs;
        public ObservableCollection<Log> Logs
        {
            get => logs;
            set => SetProperty(ref logs, value);
        }

        public LogsViewModel()
        {
            // Waits synchronously, so Logs is already filled when the constructor returns.
            Task.Run(async () => { return Logs = await App.Database.GetLogsOCAsync(); }).Wait();
        }
    }
}
