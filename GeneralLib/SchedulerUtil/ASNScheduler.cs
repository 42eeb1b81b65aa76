/*
 * A schedule record, naming what to run against which domain and when, that converts itself to and
 * from XML bytes through one shared XmlSerializer. ScheInstance holds the timing as one of the
 * ScheduleBase subclasses, which the serializer can write and read back because of the XmlInclude
 * list on the base class. ScheType is a separate field naming the kind of schedule.
 * SchedulerInstallInterface reads the state of one named background service through
 * WinServiceInstallUtil.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using GeneralLib.Install;

namespace GeneralLib.SchedulerUtil
{
    public class ASNScheduler
    {
        /// <summary>
        /// Building an XmlSerializer is costly, so one instance is shared. It needs the public
        /// parameterless constructor and the public setters of this class.
        /// </summary>
        private static readonly XmlSerializer serializer = new XmlSerializer(typeof(ASNScheduler));

        public string ScheduleId { get; set; }

        public string ScheduleName { get; set; }

        public string TargetDomain { get; set; }

        public string TargetStr { get; set; }

        public ScheduleType ScheType { get; set; }

        public ScheduleBase ScheInstance { get; set; }

        public string CreatedBy { get; set; }

        public DateTime CreatedOn { get; set; }

        public DateTime LastModified { get; set; }

        public SchedulerInstallInterface GetInstallInterface()
        {
            // Every schedule returns the same service name, so all of them refer to one installed
            // service.
            return new SchedulerInstallInterface("ADMgmt Report Sender");
        }

        public byte[] GetScheduleByteData()
        {
            using (MemoryStream stream = new MemoryStream())
            {
                serializer.Serialize(stream, this);
                return stream.ToArray();
            }
        }

        public static ASNScheduler GetScheduleFromByteData(byte[] data)
        {
            using (MemoryStream stream = new MemoryStream(data))
            {
                // Bytes that do not hold a serialized ASNScheduler make Deserialize throw
                // InvalidOperationException.
                return (ASNScheduler)serializer.Deserialize(stream);
            }
        }
    }

    public class SchedulerInstallInterface
    {
        private readonly string serviceName;

        public SchedulerInstallInterface(string serviceName)
        {
            this.serviceName = serviceName;
        }

        /// <summary>
        /// The state comes from the pid-file check, so it is only ever NotInstalled, Stopped or
        /// Started.
        /// </summary>
        public ServiceState GetServiceStateHardWay()
        {
            return WinServiceInstallUtil.GetServiceStatus(serviceName);
        }
    }
}
