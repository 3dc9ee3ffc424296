using System;
using System.Threading.Tasks;
using TordeRix.Global;
using TordeRix.Views;
using Xunit;
using Xunit.Abstractions;
using static TordeRix.Tests.Driver;

namespace TordeRix.Tests
{
    public class HomeScratchTests
    {
        readonly ITestOutputHelper output;
        public HomeScratchTests(ITestOutputHelper output) => this.output = output;

        [Fact]
        public async Task Scratch()
        {
            await StartAsync();
            Constant.LoginModel = new TordeRix.Models.LoginModel { userId = 1, fullName = "Alice Morgan" };
            Constant.userPermission = new TordeRix.Models.UserPermission { note = "full access", patient_list = "full access", messaging = "full access", transcription = "full access", orders = "full access" };
            try { await OnMain(() => { new MainPage(); }); output.WriteLine("MainPage ok"); }
            catch (Exception e) { output.WriteLine(e.ToString()); }
            foreach (var make in new Func<object>[] { () => new NotificationPage(), () => new QuickAssistantPage(), () => new Transcribe(), () => new LogsPage(), () => new TordeRix.Popups.FilterPage() })
            {
                try { var p = await OnMain(make); output.WriteLine(p.GetType().Name + " ok"); }
                catch (Exception e) { output.WriteLine(e.ToString()); }
            }
        }
    }
}
