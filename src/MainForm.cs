/*
 * Loads a task list from an XML file and shows it in an editable grid that has a Start button on
 * each row. It adds elapsed wall-clock time to whichever single task is running. The deserialized
 * list and the BindingList wrapped around it share one collection, so the grid, the Add bar and
 * the save on close all work on the same tasks. Start and the one-second timer both go through
 * Tick, which charges the time since the previous call to the running task before anything
 * changes. Layout and window state are read from Settings in the constructor and written back when
 * the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using TrackTime.Properties;

namespace TrackTime {
    public class MainForm : Form {

        internal BindingList<Task> Tasks {
            get {
                return tasks;
            }
        }

        internal DataGridView Grid {
            get {
                return grid;
            }
        }

        /// <summary>
        /// Starts empty so a missing file still gives an empty task list; it is replaced by the
        /// deserialized list when the file exists.
        /// </summary>
        List<Task> list = new List<Task>();
        BindingList<Task> tasks;
        DataGridView grid = new DataGridView();
        FlowLayoutPanel bar = new FlowLayoutPanel();
        FlowLayoutPanel addBar = new FlowLayoutPanel();
        Button toggle = new Button();
        Timer timer = new Timer();
        /// <summary>
        /// Null while nothing is tracked; only this one task gains time.
        /// </summary>
        Task running;
        /// <summary>
        /// Clock reading from the previous Tick. Start calls Tick before switching tasks, so a
        /// newly started task counts from that moment.
        /// </summary>
        DateTime last;

        public MainForm( string path ) {
            XmlSerializer serializer = new XmlSerializer(typeof(List<Task>));
            if( File.Exists(path) ) {
                using( Stream stream = File.OpenRead(path) ) {
                    list = (List<Task>)serializer.Deserialize(stream);
                }
            }
            // Wraps the same list instance, so tasks added through the grid's source are in the
            // list that FormClosing serializes.
            tasks = new BindingList<Task>(list);
            Settings settings = Settings.Default;
            Text = "TrackTime";
            StartPosition = FormStartPosition.Manual;
            Location = settings.WindowPosition;

            grid.Dock = DockStyle.Fill;
            grid.AllowUserToAddRows = false;
            grid.AutoGenerateColumns = false;
            grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Contact", DataPropertyName = "ContactName", Width = settings.ContactColumnWidth });
            grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Task", DataPropertyName = "TaskName", Width = settings.TaskColumnWidth });
            grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Time", DataPropertyName = "TrackedTime", Width = settings.TimeColumnWidth, ReadOnly = true });
            grid.Columns.Add(new DataGridViewButtonColumn { HeaderText = "Start", Text = "Start", UseColumnTextForButtonValue = true, Width = settings.StartColumnWidth });
            // Column 2 is Time; this format shows its TimeSpan as hours, minutes and seconds, e.g.
            // 90 seconds as 00:01:30.
            grid.Columns[2].DefaultCellStyle.Format = @"hh\:mm\:ss";
            grid.DataSource = tasks;
            grid.CellContentClick += ( sender, e ) => {
                // Column 3 is the button column, and row -1 is the header row, which has no task.
                if( e.ColumnIndex == 3 && e.RowIndex >= 0 ) {
                    Start(tasks[e.RowIndex]);
                }
            };

            TextBox contact = new TextBox { Width = 55 };
            TextBox task = new TextBox { Width = 55 };
            Button add = new Button { Text = "Add", Width = 45 };
            add.Click += ( sender, e ) => tasks.Add(new Task(contact.Text, task.Text));
            addBar.Controls.AddRange(new Control[] { contact, task, add });

            CheckBox onTop = new CheckBox { Text = "On top", Checked = settings.TopmostWhenExpanded };
            onTop.CheckedChanged += ( sender, e ) => {
                settings.TopmostWhenExpanded = onTop.Checked;
                // Topmost applies only while expanded, matching SetExpanded.
                TopMost = settings.Expanded && onTop.Checked;
            };
            toggle.Width = 24;
            toggle.Click += ( sender, e ) => SetExpanded(!settings.Expanded);
            bar.Controls.AddRange(new Control[] { toggle, onTop });
            bar.Dock = DockStyle.Top;
            addBar.Dock = DockStyle.Bottom;
            bar.AutoSize = addBar.AutoSize = true;
            Controls.AddRange(new Control[] { grid, addBar, bar });
            SetExpanded(settings.Expanded);

            timer.Interval = 1000;
            timer.Tick += ( sender, e ) => Tick();
            // Only an expanded size is kept, because the collapsed height is derived from the top
            // bar.
            ResizeEnd += ( sender, e ) => {
                if( settings.Expanded ) {
                    settings.ExpandedSize = Size;
                }
            };
            FormClosing += ( sender, e ) => {
                // Charges the last stretch to the running task so it is included in the save.
                Tick();
                using( Stream stream = File.Create(path) ) {
                    serializer.Serialize(stream, list);
                }
                if( settings.Expanded ) {
                    settings.ExpandedSize = Size;
                }
                settings.WindowPosition = Location;
                settings.ContactColumnWidth = grid.Columns[0].Width;
                settings.TaskColumnWidth = grid.Columns[1].Width;
                settings.TimeColumnWidth = grid.Columns[2].Width;
                settings.StartColumnWidth = grid.Columns[3].Width;
                settings.Save();
            };
        }

        /// <summary>
        /// Starts tracking the task, or stops it when it is the running one.
        /// </summary>
        internal void Start( Task task ) {
            // Charges time up to now to the task that was running and resets last. Clicking the
            // running task's own button stops it, and the timer runs only while some task is
            // running.
            Tick();
            running = task == running ? null : task;
            timer.Enabled = running != null;
        }

        /// <summary>
        /// Adds the time since the last tick, read from the clock, to the running task.
        /// </summary>
        internal void Tick() {
            DateTime now = DateTime.Now;
            if( running != null ) {
                // Adds the measured clock difference rather than one second per tick, so late
                // timer ticks lose no time.
                running.TrackedTime += now - last;
                // Repaints so the Time column shows the new total.
                grid.Invalidate();
            }
            last = now;
        }

        internal void SetExpanded( bool expanded ) {
            Settings.Default.Expanded = expanded;
            grid.Visible = addBar.Visible = expanded;
            toggle.Text = expanded ? "-" : "+";
            TopMost = expanded && Settings.Default.TopmostWhenExpanded;
            // Restores the saved expanded size first. When collapsing, the client height is then
            // cut to the top bar's height and the width is kept.
            Size = Settings.Default.ExpandedSize;
            if( !expanded ) {
                ClientSize = new Size(ClientSize.Width, bar.Height);
            }
        }
    }
}
