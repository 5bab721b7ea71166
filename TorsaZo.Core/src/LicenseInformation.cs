/*
 * Interprets a raw license key byte array with a version byte at index 0, feature bit flags in
 * byte 1, an optional expiry date in bytes 5 to 7 and a little-endian serial number in bytes 16 to
 * 19. Type is derived from the key first, and every feature property consults it. Trial and
 * educational keys therefore unlock all features, while a normal key unlocks only the features
 * whose flags are set. A null Key means no license was supplied, and every feature check then
 * returns true. Info and Features turn this into display text using localized strings and the
 * user's locale.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using TorsaZo.Resources;
using System.Globalization;

namespace TorsaZo.Core
{
    public class LicenseInformation
    {
        #region Private Constants
        /// <summary>
        /// Bit masks tested against Key[LIC_KEY_INDEX_FEATURE_BEGIN]; of the four-byte feature
        /// range, only byte 1 is read by the properties below.
        /// </summary>
        private const byte LIC_FEATURE_OSCI			= (byte)0x01;
        private const byte LIC_FEATURE_CABLE_TEST = (byte)0x02;
		private const byte LIC_FEATURE_MASTER_SIM = (byte)0x04;
        private const byte LIC_FEATURE_PA_MODE    = (byte)0x08;
		private const byte LIC_FEATURE_TOPOLOGY   = (byte)0x10;
		private const byte LIC_FEATURE_TREND      = (byte)0x20;
		private const byte LIC_FEATURE_EDU_VERSION   = (byte)0x40;
        /// <summary>
        /// Byte offsets into Key. Reading Type needs at least 8 bytes and LicSerialNumber needs at
        /// least 20, or indexing throws IndexOutOfRangeException.
        /// </summary>
        private const int LIC_KEY_INDEX_VERSION           = 0;     // [0]
        private const int LIC_KEY_INDEX_FEATURE_BEGIN     = 1;     // [1] - [4]
        private const int LIC_KEY_INDEX_FEATURE_END       = 4;
        private const int LIC_KEY_INDEX_EXP_DATE_YEAR	  = 5;     // [5] - [7]
        private const int LIC_KEY_INDEX_EXP_DATE_MONTH	  = 6;
        private const int LIC_KEY_INDEX_EXP_DATE_DAY	  = 7;
        private const int LIC_KEY_INDEX_SERIAL_NO         = 16;    // [16] - [19]
        private const int CURRENT_LIC_KEY_VERSION         = 0;     // Version of License Key format
        #endregion

        #region Public Members
        /// <summary>
        /// Stored as given; none of the licensing properties read it, since they depend only on
        /// Key.
        /// </summary>
        public ushort Feature;				// Required Firmware
        /// <summary>
        /// Held by reference as passed in; null means no license key was supplied, which every
        /// feature property treats as fully licensed.
        /// </summary>
        public byte[] Key;         			// Data of license key
		#endregion

		#region Dll import
		[DllImport("Kernel32.dll", CharSet=CharSet.Auto)]
		private static extern uint GetSystemDefaultUILanguage();
		/// <summary>
		/// The user's default locale ID picks the culture whose short date pattern formats the
		/// trial expiry date in Info.
		/// </summary>
		[DllImport("Kernel32.dll", CharSet = CharSet.Auto)]
		private static extern uint GetUserDefaultLCID();
		#endregion


		#region Public Methods

		/// <summary>
		/// Default Construction
		/// </summary>
        public LicenseInformation() {}

		/// <summary>
		/// Parameterized Construction
		/// </summary>
        /// <param name="feature">Required Firmware</param>
        /// <param name="key">License key</param>
        public LicenseInformation(ushort feature, byte[] key)
		{
			Feature = feature;
			Key = key;
		}
		public enum ELicenseType
		{
			Normal,
			Trial,
			Educational
		}

		#endregion

		#region private members
		// get license type
		public LicenseInformation.ELicenseType Type
		{
			get
			{
				LicenseInformation.ELicenseType lictype = LicenseInformation.ELicenseType.Normal;

				// Any nonzero expiry byte makes the key a trial, and this is checked before the
				// EDU bit. A key with both date bytes and the 0x40 flag set therefore reports
				// Trial, not Educational.
				if (Key != null)
				{
					// is there a expiration date ?
					if ((Key[LIC_KEY_INDEX_EXP_DATE_YEAR]  != 0x0) ||
						(Key[LIC_KEY_INDEX_EXP_DATE_MONTH] != 0x0) ||
						(Key[LIC_KEY_INDEX_EXP_DATE_DAY]   != 0x0))
					{
						lictype = LicenseInformation.ELicenseType.Trial;
					}
					else if ((Key[LIC_KEY_INDEX_FEATURE_BEGIN] & LIC_FEATURE_EDU_VERSION) > 0)
					{
						lictype = LicenseInformation.ELicenseType.Educational;
					}
					else
					{
						lictype = LicenseInformation.ELicenseType.Normal;
					}
				}
				else
				{
					lictype = LicenseInformation.ELicenseType.Normal;
				}

				return lictype;
			}
		}
        
        public int LicenseVersion
        {
            get
            {
                // Returns -1 when there is no key, so callers can tell an absent key from format
                // version 0.
                return (Key==null)?-1:Key[LIC_KEY_INDEX_VERSION];
            }
        }

		public bool IsOsziLicensed
		{
			get
			{
				// if no key is available accept all features; 
				// in this case no license key is provided.
                if (Key==null) return true; 

				// EDU and TRIAL versions do not need to be licensed.
				if (this.Type == LicenseInformation.ELicenseType.Normal)
				{
					// Example: a feature byte of 0x05 on a normal key matches the OSCI and
					// MASTER_SIM masks, so this returns true while IsCableTestLicensed returns
					// false.
					return ((Key[LIC_KEY_INDEX_FEATURE_BEGIN] & LIC_FEATURE_OSCI) != 0);
				}
				else
				{
					return true;
				}
			}
		}

		public bool IsCableTestLicensed
		{
			get
			{
				// if no key is available accept all features; 
				// in this case no license key is provided.
                if (Key==null) return true; 

				// EDU and TRIAL versions do not need to be licensed.
				if (this.Type == LicenseInformation.ELicenseType.Normal)
				{
					return ((Key[LIC_KEY_INDEX_FEATURE_BEGIN] & LIC_FEATURE_CABLE_TEST) != 0);
				}
				else
				{
					return true;
				}				
			}
		}

		public bool IsMasterSimulatorLicensed
		{
			get
			{
				// if no key is available accept all features; 
				// in this case no license key is provided.
                if (Key==null) return true;

				// EDU and TRIAL versions do not need to be licensed.
				if (this.Type == LicenseInformation.ELicenseType.Normal)
				{
					return ((Key[LIC_KEY_INDEX_FEATURE_BEGIN] & LIC_FEATURE_MASTER_SIM) != 0);
				}
				else
				{
					return true;
				}				
			}
		}

        public bool IsPAModeLicensed
        {
            get
            {
                // if no key is available accept all features; 
                // in this case no license key is provided.
                if (Key==null) return true;

                // EDU and TRIAL versions do not need to be licensed.
                if (this.Type == LicenseInformation.ELicenseType.Normal)
                {
                    return ((Key[LIC_KEY_INDEX_FEATURE_BEGIN] & LIC_FEATURE_PA_MODE) != 0);
                }
                else
                {
                    return true;
                }				
            }
        }

		public bool IsTopologyLicensed
		{
			get
			{
				if (Key==null) return true;

				if (this.Type == LicenseInformation.ELicenseType.Normal)
				{
					return ((Key[LIC_KEY_INDEX_FEATURE_BEGIN] & LIC_FEATURE_TOPOLOGY) != 0);
				}
				else
				{
					return true;
				}				
			}
		}

		public bool IsTrendLicensed
		{
			get
			{
				if (Key==null) return true;

				if (this.Type == LicenseInformation.ELicenseType.Normal)
				{
					return ((Key[LIC_KEY_INDEX_FEATURE_BEGIN] & LIC_FEATURE_TREND) != 0);
				}
				else
				{
					return true;
				}				
			}
		}

		public int ExpirationDateYear
		{
			get
			{
				// -1 means no key and 0 means a key that is not a trial; only trial keys report
				// the stored date.
				if (Key==null)
                    return -1;
                else if (this.Type == LicenseInformation.ELicenseType.Trial)
                {
					// The year byte is an offset from 2000, so 0x18 (24) gives 2024, and the
					// result always lies between 2000 and 2255.
					return (int)Key[LIC_KEY_INDEX_EXP_DATE_YEAR]+2000;
                }
                else
                    return 0;
			}
		}

		public int ExpirationDateMonth
		{
			get
			{
				if (Key==null)
                    return -1;
                else if (this.Type == LicenseInformation.ELicenseType.Trial)
                {
					return (int)Key[LIC_KEY_INDEX_EXP_DATE_MONTH];
				}
                else
                    return 0;
			}
		}

		public int ExpirationDateDay
		{
			get
			{
				if(Key==null)
                    return -1;
                else if (this.Type == LicenseInformation.ELicenseType.Trial)
                {
					return (int)Key[LIC_KEY_INDEX_EXP_DATE_DAY];
                }
                else
                    return 0;
			}
		}

		// License Serial Number : bytes [16] - [19]
		public uint LicSerialNumber
		{
			get
			{
				if (Key==null)
                    return 0;

                // Assembles the serial number little-endian: bytes 01 02 00 00 at offsets 16 to 19
                // give 0x0201, which is 513.
                uint nLicSerialNo=(uint)Key[LIC_KEY_INDEX_SERIAL_NO];
                nLicSerialNo+=((uint)Key[LIC_KEY_INDEX_SERIAL_NO+1])<<8;
                nLicSerialNo+=((uint)Key[LIC_KEY_INDEX_SERIAL_NO+2])<<16;
                nLicSerialNo+=((uint)Key[LIC_KEY_INDEX_SERIAL_NO+3])<<24;
                return nLicSerialNo;
			}
		}

		// Get Licensed Features as String
		private string LicensedFeaturesString
		{
			get
			{
				// Joins only the oscilloscope, cable test and PA mode names with commas. When none
				// of the three is licensed, it yields a basic-version note instead of an empty
				// string.
				StringBuilder szFeatures = new StringBuilder();
				int nFeatureCount = 0;

				if (this.IsOsziLicensed)
				{
					szFeatures.Append(Translation.Osci);
					nFeatureCount++;
				}
	
				if (this.IsCableTestLicensed)
				{
					if (nFeatureCount>0)
						szFeatures.Append(", ");

					szFeatures.Append(Translation.CableTest);
					nFeatureCount++;
				}

                if (this.IsPAModeLicensed)
                {
                    if (nFeatureCount > 0)
                        szFeatures.Append(", ");

                    szFeatures.Append(Translation.PAMode);
                    nFeatureCount++;
                }

				if (nFeatureCount == 0)
				{
					szFeatures.Append("-   (");
					szFeatures.Append(Translation.LIC_BasicVersion);
					szFeatures.Append(")");
				}

				return szFeatures.ToString();
			}
		}

		//get count of available licensed features
		public int FeatureCount
		{
			get
			{
				// Sums six checks, so a null key, a trial key or an educational key gives 6. A
				// normal key gives the number of those six masks set in byte 1, with the EDU bit
				// not counted.
				int count = 0;
				if (this.IsOsziLicensed)
				{
					count += 1;
				}
				if (this.IsCableTestLicensed)
				{
					count += 1;
				}
				if (this.IsMasterSimulatorLicensed)
				{
					count += 1;
				}
				if (this.IsPAModeLicensed)
				{
					count += 1;
				}
				if (this.IsTopologyLicensed)
				{
					count += 1;
				}
				if (this.IsTrendLicensed)
				{
					count += 1;
				}
				return count;
			}
		}

		// get string with all licensed features
		public string Features
		{
			get
			{
				return this.LicensedFeaturesString;
			}
		}

		// get license type info
		public string Info
		{
			get
			{
				switch (this.Type)
				{
					case LicenseInformation.ELicenseType.Normal:
					{
						// Normal licenses produce an empty info text.
						return "";
					}
					case LicenseInformation.ELicenseType.Trial:
					{
						uint nLang = GetUserDefaultLCID();
						CultureInfo ci = new CultureInfo((int)GetUserDefaultLCID());
						// The DateTime constructor throws ArgumentOutOfRangeException when a trial
						// key's month or day byte is not a valid calendar value, for example when
						// only the year byte is nonzero.
						DateTime dt = new DateTime(ExpirationDateYear, ExpirationDateMonth, ExpirationDateDay);

						// The result is the type name, the localized expiry label and the date in
						// the user's short date pattern, separated by colons.
						return string.Format("{0}: {1}: {2}", this.Type.ToString(), Translation.LIC_ExpirationDate, dt.ToString(ci.DateTimeFormat.ShortDatePattern));
					}
					default:
					{
						// Educational keys show only the enum name.
						return string.Format("{0}", this.Type.ToString());
					}
				}
			}
		}

        #endregion
    }

}
