using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;

namespace TorsaZo.Configuration.Definitions
{
    /// <summary>
    /// Gets or sets the ScreenOptions.
    /// </summary>
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [GeneratedCode("xsd", "2.0.50727.312")]
    [DebuggerStepThrough]
    public class ReportBC4x0SettingsScreenOptions : ICloneable
    {
        private bool segmentField;
        private bool masterField;
        private bool slaveField;
        private bool totalRetriesField;
        private bool getDiagnosisField;
        private bool setParametersField;
        private bool slaveConfigurationField;
        private bool slaveHistoricalDiagnosisField;

        /// <summary>
        /// Gets or sets the Segment.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public bool Segment
        {
            get
            {
                return this.segmentField;
            }
            set
            {
                this.segmentField = value;
            }
        }

        /// <summary>
        /// Gets or sets the Master.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public bool Master
        {
            get
            {
                return this.masterField;
            }
            set
            {
                this.masterField = value;
            }
        }

        /// <summary>
        /// Gets or sets the Slave.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public bool Slave
        {
            get
            {
                return this.slaveField;
            }
            set
            {
                this.slaveField = value;
            }
        }

        /// <summary>
        /// Gets or sets the TotalRetries.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public bool TotalRetries
        {
            get
            {
                return this.totalRetriesField;
            }
            set
            {
                this.totalRetriesField = value;
            }
        }

        /// <summary>
        /// Gets or sets the GetDiagnosis.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public bool GetDiagnosis
        {
            get
            {
                return this.getDiagnosisField;
            }
            set
            {
                this.getDiagnosisField = value;
            }
        }

        /// <summary>
        /// Gets or sets the SetParameters.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public bool SetParameters
        {
            get
            {
                return this.setParametersField;
            }
            set
            {
                this.setParametersField = value;
            }
        }

        /// <summary>
        /// Gets or sets the SlaveConfiguration.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public bool SlaveConfiguration
        {
            get
            {
                return this.slaveConfigurationField;
            }
            set
            {
                this.slaveConfigurationField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the SlaveHistoricalDiagnosis.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public bool SlaveHistoricalDiagnosis
        {
            get
            {
                return this.slaveHistoricalDiagnosisField;
            }
            set
            {
                this.slaveHistoricalDiagnosisField = value;
            }
        }

        /// <summary>
        /// Overrides ICloneable.Clone.
        /// </summary>
        public object Clone()
        {
            ReportBC4x0SettingsScreenOptions screenOptions = new ReportBC4x0SettingsScreenOptions();
            this.Copy(screenOptions);
            return screenOptions;
        }

        /// <summary>
        /// Copies the this instance to the parameter instance.
        /// </summary>
        public void Copy(ReportBC4x0SettingsScreenOptions screenOptions)
        {
            screenOptions.segmentField = this.segmentField;
            screenOptions.masterField = this.masterField;
            screenOptions.slaveField = this.slaveField;
            screenOptions.totalRetriesField = this.totalRetriesField;
            screenOptions.getDiagnosisField = this.getDiagnosisField;
            screenOptions.setParametersField = this.setParametersField;
            screenOptions.slaveConfigurationField = this.slaveConfigurationField;
            screenOptions.slaveHistoricalDiagnosisField = this.slaveHistoricalDiagnosisField;
        }
    }
}
