using System;
using TorsaZo.Core.Recorder;
using TorsaZo.Configuration.Definitions;
using TorsaZo.Resources;
using TorsaZo.Logger;
using TorsaZo.Utils.Helpers;
using TorsaZo.Core.MultiLanguage;

namespace TorsaZo.Core.Reports
{
    /// <summary>
    /// This class is responsible for the BC4xx slave device relevant data to build the test report.
    /// </summary>
    public class BC4x0SlaveData
    {
        /// <summary>
        /// Segment and master references are shared with the caller and read on every property
        /// access, so the report always shows their current values rather than a copy taken at
        /// construction.
        /// </summary>
        private BC4x0SegmentData m_segmentData = null;
        private BC4x0MasterData m_masterData = null;
        private IConnectionDateTime m_connDateTime = null;
        private IRecorderChannel m_recChannel = null;

        //Variables for first report tab
        private string m_addressValue = String.Empty;	//Station Address
        private string m_name;							//Name

        private byte m_id = 0;							//Station Network Address
        private string m_model;							//Model
        private string m_vendor;						//Vendor
        private string m_GSDFile;						//GSD file
        private string m_state;							//State

        //Variables for second report tab
        private string m_identNumQuery;					//Ident Number Query
        private string m_retries;						//Retries
        private string m_diagMsgs;						//Diag Msgs
        private string m_restarts;						//Slave Restarts

        /// <summary>
        /// BC4x0SlaveData Constructor (overload).
        /// Update the data and obtain the connection state from the Recorder.
        /// </summary>
        /// <param name="recChannel">Recorder channel reference</param>
        /// <param name="segmentData">BC4x0 segment data</param>
        /// <param name="masterData">BC4x0 Master data</param>
        /// <param name="id">BC4x0 slave identification</param>
        public BC4x0SlaveData(IRecorderChannel recChannel, BC4x0SegmentData segmentData, BC4x0MasterData masterData, byte id)
        {
            //The reference for the recorder channel is given in input
            this.m_recChannel = recChannel;
            //The reference for the segment info is given in input
            this.m_segmentData = segmentData;
            //The reference for the master info is given in input
            this.m_masterData = masterData;
            //The ID is given in input
            this.m_id = id;
            //Slave info will be updated using the recorder channel
            UpdateSlaveData(recChannel, masterData.Id, id);
            //Slave events info will be updated using the recorder channel
            UpdateSlaveEventsData(recChannel, id);

            // Read after the slave data so that both updates come from the same channel before the
            // connection times are captured; if this returns null, StartDateTime falls back to an
            // empty string.
            m_connDateTime = recChannel.GetConnectionDateTime();
        }

        /// <summary>
        /// Property that represents the start datetime of the connection.
        /// Before returning the string, update the culture info.
        /// </summary>
        public string StartDateTime
        {
            get
            {
                // The language is set on each read because the report renderer may call this
                // getter on a thread whose culture was not set, and the date string is formatted
                // by the current culture.
                MultiLanguageManager.SetCurrentLanguage();
                if (m_connDateTime != null)
                    return m_connDateTime.StartDateTime;
                else return String.Empty;
            }
        }

        /// <summary>
        /// Property that represents the stop datetime of the connection.
        /// Before returning the string, update the culture info.
        /// </summary>
        public string StopDateTime
        {
            get
            {
                // While the channel is still running there is no stop time, so an empty string is
                // returned instead of reading it; unlike StartDateTime there is no null check on
                // the connection time here.
                MultiLanguageManager.SetCurrentLanguage();
                //Report will be always builded after that the connection between TorsaZo and Recorder is closed.
                return (m_recChannel.IsRunning ? String.Empty : m_connDateTime.StopDateTime);
            }
        }

        /// <summary>
        /// Property that represents the master device segment name.
        /// </summary>
        public string SegmentName
        {
            get
            {
                return m_segmentData.Name;
            }
        }

        /// <summary>
        /// Property that represents the type of the master device.
        /// </summary>
        public string SegmentType
        {
            get
            {
                return m_segmentData.Type.ToString();
            }
        }

        /// <summary>
        /// Property that represents the cycle time for the master device segment.
        /// </summary>
        public string BusCycleMinAvgMax
        {
            get
            {
                return m_segmentData.BusCycleMinAvgMax;
            }
        }

        /// <summary>
        /// Property that represents the total number of bus devices configured under this master device.
        /// </summary>
        public ushort TotalNoBusDevices
        {
            get
            {
                return m_segmentData.TotalNoBusDevices;
            }
        }

        /// <summary>
        /// Property that represents the total number of masters configured under this master device.
        /// </summary>
        public ushort TotalNoMasters
        {
            get
            {
                return m_segmentData.TotalNoMasters;
            }
        }

        /// <summary>
        /// Property that represents the total number of PROFIBUS dp slaves configured under this master device.
        /// </summary>
        public ushort TotalNoSlaves
        {
            get
            {
                return m_segmentData.TotalNoSlaves;
            }
        }

        /// <summary>
        /// Property that represents the total number of pofibus dp slaves with no answer.
        /// </summary>
        public ushort ThereFromWithNoAnswer
        {
            get
            {
                return m_segmentData.ThereFromWithNoAnswer;
            }
        }

        /// <summary>
        /// Property that represents the total number of diagnostic messages for this master device segment.
        /// </summary>
        public ushort ThereFromWithDiagMsgs
        {
            get
            {
                return m_segmentData.ThereFromWithDiagMsgs;
            }
        }

        /// <summary>
        /// Property that represents the total number of telegram retries of all connected slaves.
        /// </summary>
        public uint TotalNoRetries
        {
            get
            {
                return m_segmentData.TotalNoRetries;
            }
        }

        /// <summary>
        /// Property that represents the total number of restarts of all connected slaves.
        /// </summary>
        public uint TotalNoRestarts
        {
            get
            {
                return m_segmentData.TotalNoRestarts;
            }
        }

        /// <summary>
        /// Property that represents the total number of diagnostic messages of all connected slaves.
        /// </summary>
        public uint TotalNoDiagMsgs
        {
            get
            {
                return m_segmentData.TotalNoDiagMsgs;
            }
        }

        /// <summary>
        /// Property that represents the master device name.
        /// </summary>
        public string MasterName
        {
            get
            {
                return m_masterData.Name;
            }
        }

        /// <summary>
        /// Property that represents the PROFIBUS DP master address.
        /// </summary>
        public byte MasterAddress
        {
            get
            {
                return m_masterData.Id;
            }
        }

        /// <summary>
        /// Property that represents the PROFIBUS DP slave polling time (min, avg and max).
        /// </summary>
        public string PollCycleMinAvgMax
        {
            get
            {
                return m_masterData.PollCycleMinAvgMax;
            }
        }

        /// <summary>
        /// Property that represents the PROFIBUS DP master operating mode.
        /// </summary>
        public string OpMode
        {
            get
            {
                return m_masterData.OpMode;
            }
        }

        /// <summary>
        /// Property that represents the slave name.
        /// </summary>
        public string SlaveName
        {
            get
            {
                return m_name;
            }
        }

        /// <summary>
        /// Property that represents the slave PROFIBUS DP address.
        /// </summary>
        public byte SlaveAddress
        {
            get
            {
                return m_id;
            }
        }

        /// <summary>
        /// Property that Represents the Slave address value.
        /// </summary>
        public string AddressValue
        {
            get
            {
                return m_addressValue;
            }
        }

        /// <summary>
        /// Property that represents the slave model.
        /// </summary>
        public string Model
        {
            get
            {
                // The model is upper-cased on every read, so a null model from the recorder throws
                // here rather than in the constructor.
                return m_model.ToUpper();
            }
        }

        /// <summary>
        /// Property that represents the vendor name for PROFIBUS DP slave.
        /// </summary>
        public string Vendor
        {
            get
            {
                return m_vendor;
            }
        }

        /// <summary>
        /// Property that represents the GSD file (Device database) name for PROFIBUS DP slave.
        /// </summary>
        public string GSDFile
        {
            get
            {
                return m_GSDFile;
            }
        }

        /// <summary>
        /// Property that represents whether a real ident number was retrieved for the slave.
        /// </summary>
        public string IdentNumQuery
        {
            get
            {
                return m_identNumQuery;
            }
        }

        /// <summary>
        /// Property that represents the slave state.
        /// </summary>
        public string State
        {
            get
            {
                return m_state;
            }
        }

        /// <summary>
        /// Property that represents the number of telegram retries of PROFIBUS DP slave.
        /// </summary>
        public string Retries
        {
            get
            {
                return m_retries;
            }
        }

        /// <summary>
        /// Property that represents the number of diagnostic messages of PROFIBUS DP slave.
        /// </summary>
        public string DiagMsgs
        {
            get
            {
                return m_diagMsgs;
            }
        }

        /// <summary>
        /// Property that represents the number of restarts of PROFIBUS DP slave.
        /// </summary>
        public string Restarts
        {
            get
            {
                return m_restarts;
            }
        }

        /// <summary>
        /// Update the slave data using the recorder channel.
        /// </summary>
        /// <param name="recChannel">Recorder channel instance</param>
        /// <param name="masterAddress">PROFIBUS DP master address</param>
        /// <param name="slaveAddress">PROFIBUS DP slave address</param>
        private void UpdateSlaveData(IRecorderChannel recChannel, byte masterAddress, byte slaveAddress)
        {
            // All slave fields below come from one snapshot returned by the recorder for this
            // address; the master address parameter is not used in this step.
            DiagnoseSlaveInfo diagSlaveInfo = recChannel.GetDiagnoseSlaveInfo(slaveAddress);
            m_name = diagSlaveInfo.SlaveName;
            // The address is kept both as a byte and as its decimal text, for example 5 becomes
            // "5", so the report can show it as a plain value.
            m_addressValue = slaveAddress.ToString();
            m_model = diagSlaveInfo.Model;
            m_vendor = diagSlaveInfo.Vendor;
            m_GSDFile = diagSlaveInfo.GSDFile;
            // Any ident number above zero counts as a real answer from the slave, so zero alone is
            // shown as "no".
            m_identNumQuery = diagSlaveInfo.RealIdentNumber > 0 ? Translation.ACTIVE_YES : Translation.ACTIVE_NO;
            // The state enum name is used as the resource key, so renaming an enum member without
            // adding a matching resource entry changes the text shown.
            m_state = TranslationHelper.GetResourceString(Translation.ResourceManager, diagSlaveInfo.State.ToString());
        }

        /// <summary>
        /// Update the slave data, regarding only the events counters, using the recorder channel.
        /// </summary>
        /// <param name="recChannel">Recorder channel instance</param>
        /// <param name="address">PROFIBUS DP slave address</param>
        private void UpdateSlaveEventsData(IRecorderChannel recChannel, byte address)
        {
            // The three counters are taken already formatted as strings by the statistics object,
            // so the report shows them without further conversion.
            DiagnoseSlaveStatistics slaveEvtStats = recChannel.GetDiagnoseSlaveStatistics(address);
            m_retries = slaveEvtStats.RetryCounterData();
            m_diagMsgs = slaveEvtStats.StateDiag2CounterData();
            m_restarts = slaveEvtStats.StatePrmCounterData();
        }
    }
}
