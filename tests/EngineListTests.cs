using System;
using System.IO;
using System.Linq;
using WhaleLibrary;
using WhaleLibrary.Model;
using WhaleLibrary.Usi;
using WhaleLibrary.ViewModel;
using Xunit;

namespace Tests
{
    public class EngineListTests
    {
        [Fact]
        public void AddEngineReadsOptionsAndSavedListReadsBack()
        {
            var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WhaleEngine.exe");
            Assert.True(File.Exists(exe), exe);
            var model = new EngineListDialogModel(new EngineListModel(new EngineSettingsBase()));

            // Adding connects to the engine (usi ... usiok) and saves its name and options.
            model.AddEngine(new UsiConnectData(exe));
            var data = model.EngineDataList.Last();
            try
            {
                Assert.Equal("WhaleEngine", data.Name);
                Assert.Contains(data.OptionList, _ => _.Name == "ThreadNum" && _.Value == "1");

                // A fresh EngineSettingsBase reads only what was saved, so finding the entry here
                // proves it was persisted.
                var saved = new EngineSettingsBase().EngineDataList.SingleOrDefault(_ => _.Id == data.Id);
                Assert.NotNull(saved);
                Assert.Equal("WhaleEngine", saved.Name);
                Assert.Equal(exe, saved.ConnectData.ExeFilePath);
                Assert.Contains(saved.OptionList, _ => _.Name == "ThreadNum" && _.Value == "1");
            }
            finally
            {
                model.RemoveEngine(model.EngineDataList.ToList().IndexOf(data));
            }
            // Read through a new settings object again, so this proves the removal was saved as
            // well.
            Assert.DoesNotContain(new EngineSettingsBase().EngineDataList, _ => _.Id == data.Id);
        }
    }
}
