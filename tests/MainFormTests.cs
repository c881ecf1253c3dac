/*
 * Drives MainForm through its internal members. The tests check that only one task is tracked at a
 * time, that tasks are saved on close and reloaded by a new form, and that layout is read from and
 * written to Settings. Each test uses a new temporary file path, so no test reads tasks saved by
 * another.
 */
using System;
using System.IO;
using System.Threading;
using TrackTime.Properties;
using Xunit;

namespace TrackTime.Tests {
    public class MainFormTests {

        static string NewPath() {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
        }

        [Fact]
        public void StartTracksOneTaskAtATime() {
            MainForm form = new MainForm(NewPath());
            Task first = new Task("Ann", "Report");
            Task second = new Task("Bob", "Call");
            form.Tasks.Add(first);
            form.Tasks.Add(second);

            form.Start(first);
            // Sleeping just over a second makes the charged time at least one second.
            Thread.Sleep(1100);
            form.Tick();
            Assert.True(first.TrackedTime >= TimeSpan.FromSeconds(1));
            Assert.Equal(TimeSpan.Zero, second.TrackedTime);

            // Switching tasks charges the first one up to now and then leaves its total unchanged.
            form.Start(second);
            TimeSpan firstTime = first.TrackedTime;
            Thread.Sleep(100);
            form.Tick();
            Assert.Equal(firstTime, first.TrackedTime);
            Assert.True(second.TrackedTime > TimeSpan.Zero);

            // Starting the running task again stops tracking, so neither total grows.
            form.Start(second);
            TimeSpan secondTime = second.TrackedTime;
            Thread.Sleep(100);
            form.Tick();
            Assert.Equal(secondTime, second.TrackedTime);
            Assert.Equal(firstTime, first.TrackedTime);
        }

        [Fact]
        public void ClosingSavesTasksForTheNextForm() {
            string path = NewPath();
            MainForm form = new MainForm(path);
            form.Tasks.Add(new Task("Ann", "Report") { Seconds = 90 });
            form.Tasks.Add(new Task("Bob", "Call"));
            form.Show();
            form.Start(form.Tasks[1]);
            Thread.Sleep(1100);
            form.Close();

            // The saved file must not contain the TrackedTime name; the Seconds values read back
            // below carry the time instead.
            Assert.DoesNotContain("TrackedTime", File.ReadAllText(path));
            MainForm again = new MainForm(path);
            Assert.Equal(2, again.Tasks.Count);
            Assert.Equal("Ann", again.Tasks[0].ContactName);
            Assert.Equal("Report", again.Tasks[0].TaskName);
            Assert.Equal(90, again.Tasks[0].Seconds);
            Assert.Equal("Call", again.Tasks[1].TaskName);
            // About 1.1 seconds of tracking, charged by the Tick in FormClosing, is expected to
            // reload as 1.
            Assert.Equal(1, again.Tasks[1].Seconds);
            // A path with no file gives an empty task list.
            Assert.Empty(new MainForm(NewPath()).Tasks);
        }

        [Fact]
        public void LayoutComesFromAndGoesToTheSettings() {
            Settings settings = Settings.Default;
            settings.ContactColumnWidth = 90;
            settings.Expanded = false;
            settings.TopmostWhenExpanded = true;
            MainForm form = new MainForm(NewPath());
            form.Show();
            Assert.Equal(90, form.Grid.Columns[0].Width);
            Assert.False(form.Grid.Visible);
            // Collapsed, so TopMost stays off even though the setting is on.
            Assert.False(form.TopMost);

            form.SetExpanded(true);
            Assert.True(form.Grid.Visible);
            Assert.True(form.TopMost);
            form.SetExpanded(false);
            Assert.False(form.TopMost);

            form.Grid.Columns[0].Width = 120;
            form.Close();
            // FormClosing copies the grid's column widths back into Settings.
            Assert.Equal(120, settings.ContactColumnWidth);
        }
    }
}
