/*
 * Models one tracked item, made of a contact name, a task name and the time spent, in a shape
 * XmlSerializer can handle. The TimeSpan is left out of XML and is carried as whole seconds
 * through Seconds instead.
 */
using System;
using System.Xml.Serialization;

namespace TrackTime {
    public class Task {

        public string ContactName {
            get {
                return contactName;
            }
            set {
                contactName = value;
            }
        }

        public string TaskName {
            get {
                return taskName;
            }
            set {
                taskName = value;
            }
        }

        [XmlIgnore]
        public TimeSpan TrackedTime {
            get {
                return trackedTime;
            }
            set {
                trackedTime = value;
            }
        }

        /// <summary>
        /// Truncates toward zero, so 90.7 seconds is written as 90 and a reload loses the fraction.
        /// </summary>
        public int Seconds {
            get {
                return (int)trackedTime.TotalSeconds;
            }
            set {
                trackedTime = TimeSpan.FromSeconds(value);
            }
        }

        string contactName;
        string taskName;
        TimeSpan trackedTime;

        /// <summary>
        /// XmlSerializer needs this parameterless constructor. Names start as empty strings rather
        /// than null.
        /// </summary>
        public Task() {
            trackedTime = TimeSpan.Zero;
            contactName = "";
            taskName = "";
        }

        public Task( string contact, string task ) {
            contactName = contact;
            taskName = task;
            trackedTime = TimeSpan.Zero;
        }
    }
}
