/*
 * Compiles filter, trigger or search settings into a 256 by 256 matrix of ushort bit masks and
 * stores it on the settings object. The static Parse builds a Compiler, which picks a
 * UserDataState subclass from the settings' runtime type. The steps run in a fixed order:
 * Initialize allocates a zeroed matrix, Parse fills it, and UpdateMatrix assigns it to the
 * settings only when Parse returned true. Rows 0 to 6 come from a flag array of address, service,
 * header and data selections. For trigger and search settings, later rows come from user-data
 * lines whose value lists name byte values or ranges, and each line marks its own bit in the cells
 * it selects.
 */
using System;
using System.Globalization;
using TorsaZo.Configuration.Definitions;

namespace TorsaZo.Configuration.UserData
{
    public class UserDataCompiler
    {
        //for aplha 8.15
        const byte DATA_TYPE_ID_NOT_INIT    = 0;
        const byte DATA_TYPE_ID_UNSIGNED8	= 1;
        const byte DATA_TYPE_ID_UNSIGNED16	= 2;
        const byte DATA_TYPE_ID_UNSIGNED32 	= 3;
        const byte OPERATOR_NOT_INIT        = 0;
        const byte OPERATOR_GREATER         = 1;
        const byte OPERATOR_SMALLER         = 2;
        const byte OPERATOR_RANGE           = 3;

        /// <summary>
        /// Thin wrapper that forwards the three steps to the state chosen in its constructor.
        /// </summary>
        class Compiler
        {
            private readonly UserDataState m_userDataState;

            /// <summary>
            /// FilterSettings, TriggerSettings and SearchSettings are the only types matched; no
            /// state is assigned for any other type.
            /// </summary>
            public Compiler(UserDataCompiler userDataCompiler, object settings)
            {
                if (settings is FilterSettings)
                {
                    m_userDataState = new FilterUserDataState(userDataCompiler, (FilterSettings)settings);
                }
                else if (settings is TriggerSettings)
                {
                    m_userDataState = new TriggerUserDataState(userDataCompiler, (TriggerSettings)settings);
                }
                else if (settings is SearchSettings)
                {
                    m_userDataState = new SearchUserDataState(userDataCompiler, (SearchSettings)settings);
                }
            }

            public void Initialize()
            {
                m_userDataState.Initialize();
            }

            public bool Parse()
            {
                return m_userDataState.Parse();
            }

            public void UpdateMatrix()
            {
                m_userDataState.UpdateMatrix();
            }
        }

        /// <summary>
        /// Returns whether the settings' input parsed; on false UpdateMatrix is skipped, so no
        /// matrix is assigned to the settings.
        /// </summary>
        public static bool Parse(object settings)
        {
            bool parsedInput = false;

            // Each call gets a new UserDataCompiler, whose helpers keep no fields between calls.
            var compiler = new Compiler(new UserDataCompiler(), settings);
            // Initialize must come first, because Parse writes into the arrays that Initialize
            // allocates.
            compiler.Initialize();

            parsedInput = compiler.Parse();

            if (parsedInput)
            {
                compiler.UpdateMatrix();
            }

            return parsedInput;
        }

        #region helper

        /// <summary>
        /// Accepts decimal text or a 0x/0X hex prefix and returns false when the text does not
        /// parse, leaving uiVal at 0. The hex prefix is removed with TrimStart over '0', 'x' and
        /// 'X', which also drops leading zero digits: "0x1F" becomes "1F" and yields 31.
        /// </summary>
        private bool StringToUInt32(String sVal, out uint uiVal)
        {
            const String sHex = "0x";
            var trimArray = new[]{'0','x','X'};

            bool funcRet = true;
            
            if(sVal.ToLower().StartsWith(sHex))
            {
                // An all-zero hex literal would be trimmed to an empty string, which TryParse
                // rejects, so these spellings are mapped to 0 directly.
                if (sVal == "0x0" || sVal == "0x00" || sVal == "0x0000")
                {
                    uiVal = 0;
                    funcRet = true;
                }
                else if (!UInt32.TryParse(sVal.TrimStart(trimArray), NumberStyles.HexNumber, null, out uiVal))
                {
                    funcRet = false;
                }

            } else
            if( !UInt32.TryParse( sVal, out uiVal) )
            {
                funcRet = false;
            }

            return funcRet;
        }

        /// <summary>
        /// Expands a 0b pattern into the ascending list of byte values it matches. Characters are
        /// read left to right as bits 7 down to 0, so a short pattern fixes the high bits: "0b1"
        /// stands for 128, not 1. Without a lowercase x the result is the single value formed from
        /// the '1' characters. With x, each x and each position past the pattern's end is a free
        /// bit, and the result lists every byte that has 1 where the pattern has 1 and 0 where it
        /// has 0.
        /// </summary>
        private bool StringToAllBinValuesUInt32(String sVal, out uint [] uiVal)
        {
            // 256 slots hold every possible byte value; the array is cut to the number of matches
            // before returning.
            var uiValue = new uint [256];
            const String sBin = "0b";
            var trimBin = new[]{'0','b','B'};
            var sBinPosOneArray = new int[8];
            var sBinPosOneMaskArray = new int[8];
            String strBin = "";
            byte ucBinMask = 0;
            String sBinMask = "";
            byte ucBinNew = 0;
            bool funcRet = true;

            int loopCount;
         
            if (sVal.ToLower().StartsWith(sBin))
            {
                int posOneMask = 0;
                int pos = 0;
                sVal = sVal.Remove(0,2);

                // More than eight pattern characters cannot fit in a byte, so the method fails and
                // hands back the unfilled 256-entry array.
                if (sVal.Length > 8)
                {
                    funcRet = false;
                    uiVal = uiValue;
                    return funcRet;
                }
                // Only a lowercase x marks a don't-care bit here.
                if(sVal.Contains("x"))
                {
                    // Each IndexOf hit moves loopCount to that position, so the loop's increment
                    // resumes the search just after it; a miss ends the loop by jumping to the
                    // length.
                    for (loopCount = 0; loopCount < sVal.Length; loopCount++)
                    {
                        pos = sVal.IndexOf("x", loopCount);
                        if (pos != -1)
                        {
                            sBinPosOneMaskArray[posOneMask] = pos;
                            loopCount = sBinPosOneMaskArray[posOneMask];
                            posOneMask++;
                        }
                        else
                        {
                            loopCount = sVal.Length;
                        }
                    }
                    // The mask string turns every fixed position into 1: '0' and '1' become 1 and
                    // x becomes 0.
                    sBinMask = sVal;
                    sBinMask = sBinMask.Replace('0', '1');
                    sBinMask = sBinMask.Replace('x', '0');

                    posOneMask = 0;
                    pos = 0;
                    // ucBinMask sums 2^(7 - position) over the fixed positions; for "0b1x0" the
                    // mask string "101" gives 128 + 32 = 160.
                    for (loopCount = 0; loopCount < sBinMask.Length; loopCount++)
                    {
                        pos = sBinMask.IndexOf("1", loopCount);
                        if (pos != -1)
                        {
                            sBinPosOneArray[posOneMask] = pos;
                            loopCount = sBinPosOneArray[posOneMask];
                            ucBinMask += (byte)(Math.Pow(2, 7 - sBinPosOneArray[posOneMask]));
                            posOneMask++;
                        }
                        else
                        {
                            loopCount = sVal.Length;
                        }
                    }
                    // With x read as 0, the '1' characters give the bits that must be set; for
                    // "0b1x0", ucBinNew is 128.
                    strBin = sVal.Replace('x', '0');

                    posOneMask = 0;
                    pos = 0;
                    for (loopCount = 0; loopCount < sVal.Length; loopCount++)
                    {
                        pos = strBin.IndexOf("1", loopCount);
                        if (pos != -1)
                        {
                            sBinPosOneArray[posOneMask] = pos;
                            loopCount = sBinPosOneArray[posOneMask];
                            ucBinNew += (byte)(Math.Pow(2, 7 - sBinPosOneArray[posOneMask]));
                            posOneMask++;
                        }
                        else
                        {
                            loopCount = sVal.Length;
                        }
                    }

                    int valueLoop = 0;
                    // Keeps each byte whose fixed-0 bits are clear and whose required bits are all
                    // set. For "0b1x0" (mask 160, required 128) that is 128 to 159 and 192 to 223,
                    // 64 values in ascending order. The last test fails for every byte when the
                    // pattern has no '1', so such a pattern yields an empty list.
                    for (loopCount = 0; loopCount < 256; loopCount++)
                    {
                        if( ( (loopCount & ucBinNew) == (loopCount & ucBinMask) ) 
                            && ((loopCount & ucBinNew) == ucBinNew)
                            && loopCount >= ucBinNew
                            && ((loopCount & ucBinNew) != 0) )
                        {
                            uiValue[valueLoop] = (uint)loopCount;
                            valueLoop++;
                        }
                    }
                    Array.Resize(ref uiValue, valueLoop);
                }
                else
                {
                    // Each '1' at position p adds 2^(7 - p) to the single result, so "0b101" gives
                    // 128 + 32 = 160; other characters add nothing.
                    for (loopCount = 0; loopCount < sVal.Length; loopCount++)
                    {
                        pos = sVal.IndexOf("1", loopCount);
                        if (pos != -1)
                        {
                            loopCount = pos;
                            uiValue[0] += (uint)(Math.Pow(2, 7 - loopCount));
                        }
                        else
                        {
                            loopCount = sVal.Length;
                        }
                    }
                    Array.Resize(ref uiValue, 1);
                }
            }
            uiVal = uiValue;
            return funcRet;
        }

        /// <summary>
        /// Bits 8 to 15 of the value; higher bits are discarded by the byte cast.
        /// </summary>
        private byte USIGN16_HIGH_BYTE(uint uiVal)
        {
            return (byte)(uiVal >> 8);
        }

        /// <summary>
        /// Bits 0 to 7 of the value.
        /// </summary>
        private byte USIGN16_LOW_BYTE(uint uiVal)
        {
            return (byte)(uiVal);
        }

        /// <summary>
        /// Sets matrix rows 0 to 6 from a flag array where an entry equal to 1 selects an option.
        /// Entries 0 to 127 are addresses, 128 to 134 services, 135 to 139 headers and 140 to 180
        /// data options, so dataArray needs at least 181 entries. In the service, header and data
        /// groups, a group with no entry set selects all of its options. Returns 6, which the
        /// user-data Parse takes as its first row base, or 0 without writing when either argument
        /// is null.
        /// </summary>
        private byte ParseAddressAndService(ushort[,] data, byte[] dataArray)
        {
            byte posRowData = 0;

            if (data == null || dataArray == null)
            {
                return posRowData;
            }

            //connect to mod_addr
            int i;
            // Each selected address is copied into both row 0 and row 1 at the same column.
            for (i = 0; i < 128; i++)
            {
                if (dataArray [i] == 1)
                {
                    data[posRowData, i] = 1;
                    data[posRowData + 1, i] = 1;
                }
            }

            //mod_service
            posRowData = 2;
            // Entries 133 and 134 take part in this emptiness test, but only 128 to 132 map to row
            // 2, at column i - 127 (columns 1 to 5).
            if( (dataArray[128] == 0) &&
                (dataArray[129] == 0) &&
                (dataArray[130] == 0) &&
                (dataArray[131] == 0) &&
                (dataArray[132] == 0) &&
                (dataArray[133] == 0) &&
                (dataArray[134] == 0) )
            {
                for (i = 1; i < 6; i++)
                {
                    data[posRowData,i] = 1;
                }
            }
            else
            {
                for (i = 128; i < 133; i++)
                {
                    if (dataArray[i] == 1)
                    {
                        data[posRowData,(i-127)] = 1; //start by bit 0
                    }
                }
                // Cell (6, 255) is set whenever the service or header selection is narrower than
                // all options; the data-row check at the end can set it too.
                data[6,255] = 1;
            }

            // Entries 133 and 134 are recorded in column 0 of rows 3 and 4 instead of row 2.
            if (dataArray [133] == 1)
            {
                data[3,0] = 1;
            }

            if (dataArray [134] == 1)
            {
                data[4,0] = 1;
            }

            //connect to header
            posRowData = 5;
            if( (dataArray[135] == 0) &&
                (dataArray[136] == 0) &&
                (dataArray[137] == 0) &&
                (dataArray[138] == 0) &&
                (dataArray[139] == 0) )
            {
                // With no header entry set, columns 0 to 20 of row 5 are all set, column 0
                // included.
                for (i = 0; i < 21; i++)
                {
                    data[posRowData,i] = 1;
                }
            }
            else
            {
                // Each header entry sets its own fixed group of row-5 columns; entry 136, for
                // example, sets columns 7, 9 and 10.
                if (dataArray[135] == 1)
                {
                    data[posRowData,3] = 1;
                    data[posRowData,5] = 1;
                }
                if (dataArray[136] == 1)
                {
                    data[posRowData,7] = 1;
                    data[posRowData,9] = 1;
                    data[posRowData,10] = 1;
                }
                if (dataArray[137] == 1)
                {
                    data[posRowData,4] = 1;
                    data[posRowData,6] = 1;
                }
                if (dataArray[138] == 1)
                {
                    data[posRowData,11] = 1;
                }
                if (dataArray[139] == 1)
                {
                    data[posRowData,8] = 1;
                }
                data[6,255] = 1;
            }

            // Column 0 of row 5 is also set when all five header entries are on, as in the
            // empty-selection case.
            if( (dataArray [135] == 1) &&
                (dataArray [136] == 1) &&
                (dataArray [137] == 1) &&
                (dataArray [138] == 1) &&
                (dataArray [139] == 1) )
            {
                data[posRowData,0] = 1; 
            }

            // Header entry 139 also sets row 2, column 4, the same cell that service entry 131
            // maps to.
            if (dataArray [139] == 1)
            {
                data[2,4] = 1;
            }

            //connect to data
            posRowData = 6;
            
            // dataFlag stays true only when all 41 data entries are zero, and then every data
            // column is selected.
            bool dataFlag = true;
            for (i = 140; i < 181; i++)
            {
                if (dataArray[i] != 0)
                {
                    dataFlag = false;
                    break;
                }
            }
            
            if (!dataFlag)
            {
                for (i = 140; i < 181; i++)
                {
                    if (dataArray[i] == 1)
                    {
                        // Data entry i goes to column i - 139, so entries 140 to 180 fill columns
                        // 1 to 41.
                        data[posRowData, i-139] = 1;
                    }
                }
            }
            else
            {
                for (i = 140; i < 181; i++)
                {
                    data[posRowData, i-139] = 1;
                }
            }

            // When columns 1 to 41 are all set, whether from the empty default or from all 41
            // entries, row 6 also gets columns 0 and 255.
            bool verifyRowFlag = true;
            for (i = 1; i <= 41; i++)
            {
                if (data[posRowData, i] == 0)
                {
                    verifyRowFlag = false;
                    break;
                }
            }
           
            if (verifyRowFlag)
            {
                data[posRowData, 0] = 1;
                data[posRowData, 255] = 1;
            }

            return posRowData;
        }

        /// <summary>
        /// Filter variant: fills only rows 0 to 6 and always reports success.
        /// </summary>
        private bool ParseAddressAndService(ref T_FILTER_SETTINGS_DATA userData, byte[] dataArray)
        {
            ParseAddressAndService(userData.Data, dataArray);
            return true;
        }

        /// <summary>
        /// Builds the trigger or search matrix: rows 0 to 6 from the flag array, then, when user
        /// data is checked, one row per byte of each line starting at the line's Offset plus 7. The
        /// column is the byte value, and each cell ORs in 2^k for the line at index k; a 16-bit
        /// line also uses 2^(k + 1). Unchecked user data fills rows 7 to 255 with 0xFFFF. Returns
        /// false if any token failed, though the remaining lines are still processed.
        /// </summary>
        private bool Parse(ref T_SETTING_DATA userData, byte[] dataArray, UserDataSettings userDataSettings)
        {
            var funcRet = true;
            var parseRet = true;
            uint userDataMinVal,  userDataMaxVal;
            char[] separator = { ',',' ','\t','\n'};
            char[] separator2 ={ '-'};
            string[] userDataSeq;
            // Number of byte rows the current line covers, set from its data type.
            byte actColLength = 0;
            byte parseMode = 0;
            // Line offsets count from row 7, after the fixed rows 0 to 6.
            byte actOffset = 7;
            // Range starts; maxOffsetArray holds the matching ends. For an 8-bit line, entries 0
            // and 1 are two ranges on one row; for a 16-bit line, entries i and i + 2 both apply
            // to row Offset + 7 + i.
            var offsetMaxRange = new byte [4];
            var maxOffsetArray = new byte [4];
            int posRowData;
            const String sBin = "0b";
            var boolMultipleBinValues=false;
            
            var uiValues = new uint [256];
            byte sizeOfArray;
            
            int differenceCounter = 0;
            byte posRowData0 = ParseAddressAndService(userData.Data, dataArray);
            // ActPosition[0] is cleared first; the entry of each line with X set is filled below.
            userData.ActPosition[0] = 0;
            
            if (userDataSettings.IsUserDataChecked)
            {
                userData.NumberLines = (byte)userDataSettings.UserDataArray.Length;

                // A line count outside the Constants bounds writes no user-data rows and still
                // returns true.
                if (userData.NumberLines >= Constants.MIN_NUM_LINE_USER_DATA_TAB && userData.NumberLines <= Constants.MAX_NUM_LINE_USER_DATA_TAB)
                {
                    for (int userDataArrayElementIndex = 0; userDataArrayElementIndex < userDataSettings.UserDataArray.Length; userDataArrayElementIndex++)
                    {
                        // funcRet restarts at true for each line, while parseRet keeps any failure
                        // across lines.
                        funcRet = true;

                        // Lines with X unset are skipped and counted in differenceCounter.
                        if (userDataSettings.UserDataArray[userDataArrayElementIndex].X)
                        {
                            // The offset text must convert to a byte; Convert.ToByte throws for
                            // text that is not a number from 0 to 255.
                            posRowData0 = Convert.ToByte(userDataSettings.UserDataArray[userDataArrayElementIndex].Offset);
                            userData.ActPosition[userDataArrayElementIndex] = posRowData0;

                            // alpha 8.5 ///
                            if (userDataSettings.UserDataArray[userDataArrayElementIndex].DataType == ColumnDataType.DATA_TYPE_UINT8)
                            {
                                actColLength = 1;
                                userData.Length[userDataArrayElementIndex] = 1;
                            }
                            else if (userDataSettings.UserDataArray[userDataArrayElementIndex].DataType == ColumnDataType.DATA_TYPE_UINT16)
                            {
                                actColLength = 2;
                                userData.Length[userDataArrayElementIndex]  =  2;
                            }
                            else if (userDataSettings.UserDataArray[userDataArrayElementIndex].DataType == ColumnDataType.DATA_TYPE_UINT32)
                            {
                                actColLength = 3;
                                userData.Length[userDataArrayElementIndex] = 4;
                            }

                            if (userDataSettings.UserDataArray[userDataArrayElementIndex].Type == ColumnType.TYPE_INPUT)
                            {
                                // Input lines are stored as type 0 and every other type as 1.
                                userData.Type[userDataArrayElementIndex] = 0;
                            }
                            else
                            {
                                userData.Type[userDataArrayElementIndex] = 1;
                            }


                            // Tokens are separated by commas, spaces, tabs or newlines, with empty
                            // tokens dropped, so "1, 5-9" gives "1" and "5-9".
                            userDataSeq = userDataSettings.UserDataArray[userDataArrayElementIndex].Values.Split(separator, StringSplitOptions.RemoveEmptyEntries);
                            foreach (var value in userDataSeq)
                            {
                                userDataMinVal = userDataMaxVal = 0;
                                boolMultipleBinValues = false;

                                // A leading '-' leaves the lower bound open: "-20" means 0 to 20
                                // in parseMode 2, and an unparsable bound becomes 0.
                                if (value.StartsWith("-"))
                                {
                                    var lastValue = value.TrimStart(separator2);

                                    userDataMinVal = 0;
                                    if (!StringToUInt32(lastValue, out userDataMaxVal))
                                    {
                                        userDataMaxVal = 0;
                                    }
                                    parseMode = 2;
                                }
                                else if (value.EndsWith("-"))
                                {
                                    // A trailing '-' leaves the upper bound open: "200-" means 200
                                    // up to uint.MaxValue in parseMode 1, and an unparsable bound
                                    // becomes 255.
                                    var lastValue = value.TrimEnd(separator2);

                                    userDataMaxVal = uint.MaxValue;
                                    if(!StringToUInt32(lastValue, out userDataMinVal ))
                                    {
                                        userDataMinVal = 255;
                                    }
                                    parseMode = 1;
                                }
                                else if (value.Contains("-"))
                                {
                                    // "10-20" gives minimum 10 and maximum 20 in parseMode 3. A
                                    // failed minimum falls back to 0 and a failed maximum to the
                                    // minimum, and a token with more than two parts fails the
                                    // line.
                                    var trimmedValues = value.Split(separator2, StringSplitOptions.RemoveEmptyEntries);
                                    if (trimmedValues.Length != 2)
                                    {
                                        funcRet = false;
                                    }

                                    if (!StringToUInt32(trimmedValues[0], out userDataMinVal))
                                    {
                                        userDataMinVal = 0;
                                    }

                                    if (!StringToUInt32(trimmedValues[1], out userDataMaxVal))
                                    {
                                        userDataMaxVal = userDataMinVal;
                                    }

                                    parseMode = 3;
                                }
                                else if (value.ToLower().StartsWith(sBin))
                                {
                                    // A 0b pattern yields a list of byte values; parseMode keeps
                                    // the value left by the previous token.
                                    boolMultipleBinValues = true;
                                    funcRet = StringToAllBinValuesUInt32(value, out uiValues);
                                }
                                else
                                {
                                    // A plain number is a range with minimum equal to maximum;
                                    // parseMode 0 shares the range-writing path with mode 3.
                                    parseMode = 0;
                                    funcRet = StringToUInt32(value, out userDataMinVal);
                                    if (funcRet)
                                    {
                                        userDataMaxVal = userDataMinVal;
                                    }
                                }

                                if (funcRet)
                                {

                                    if (boolMultipleBinValues)
                                    {
                                        if (actColLength == 1)
                                        {
                                            if (userDataSettings.UserDataArray[userDataArrayElementIndex].Operator == ColumnOperator.OPERATOR_IN_RANGE)
                                            {
                                                for (int i = 0; i < uiValues.Length; i++)
                                                {
                                                    // Each cell is a bit mask over the lines: line k,
                                                    // its index in UserDataArray counting inactive lines
                                                    // too, sets 2^k, so up to four lines share one
                                                    // ushort.
                                                    userData.Data[posRowData0 + actOffset, uiValues[i]] |= (ushort)Math.Pow(2, userDataArrayElementIndex);
                                                }
                                            }
                                            else //OUT_OF_RANGE
                                            {
                                                // Walks from 0 up to the largest listed value,
                                                // marking every byte not in the list, which works
                                                // only because uiValues is ascending; the Length
                                                // check skips the walk when the pattern matched
                                                // nothing.
                                                int actPosArray = 0;
                                                int actData = 0;
                                                for (actData = 0; uiValues.Length > 0 && actData <= uiValues[uiValues.Length - 1]; actData++)
                                                {
                                                    if (actData == uiValues[actPosArray])
                                                    {
                                                        actPosArray++;
                                                    }
                                                    else
                                                    {
                                                        userData.Data[posRowData0 + actOffset, actData] |= (ushort)Math.Pow(2, userDataArrayElementIndex);
                                                    }
                                                }
                                            }
                                        }
                                        else //INVALID USER DATA SETTING
                                        {
                                            funcRet = false; //multiple bin values only possible with one byte length (Unsigned8) 
                                        }
                                    }
                                    else
                                    {
                                        if (actColLength == 1)
                                        {
                                            sizeOfArray = 1;

                                            // Out of range uses two ranges of low bytes, below the
                                            // minimum and above the maximum: "10-20" gives 0 to 9
                                            // and 21 to 255. A minimum of 0 makes the first range
                                            // 1 to 0, and a maximum of 255 makes the second 255 to
                                            // 254, so an empty side writes nothing.
                                            if (userDataSettings.UserDataArray[userDataArrayElementIndex].Operator == ColumnOperator.OPERATOR_OUT_OF_RANGE)
                                            {
                                                offsetMaxRange[0] = (byte)(USIGN16_LOW_BYTE(userDataMinVal) == 0 ? 1 : 0);
                                                maxOffsetArray[0] = (byte)Math.Max(USIGN16_LOW_BYTE(userDataMinVal) - 1, 0);
                                                offsetMaxRange[1] = (byte)Math.Min(USIGN16_LOW_BYTE(userDataMaxVal) + 1, 255);
                                                maxOffsetArray[1] = (byte)(USIGN16_LOW_BYTE(userDataMaxVal) == 255 ? 254 : 255);
                                                sizeOfArray = 2;
                                            }
                                            else
                                            {
                                                // In range is one range of low bytes. Values above
                                                // 255 keep only their low byte, so 300 acts as 44,
                                                // and "200-" ends at 255 because uint.MaxValue has
                                                // low byte 255.
                                                offsetMaxRange[0] = USIGN16_LOW_BYTE(userDataMinVal);
                                                maxOffsetArray[0] = USIGN16_LOW_BYTE(userDataMaxVal);
                                            }

                                            // j is a uint, so it can pass 255 and end the loop; a
                                            // byte counter would wrap to 0 and never stop when the
                                            // end is 255.
                                            for (uint i = 0; i < sizeOfArray; i++)
                                            {
                                                for (uint j = offsetMaxRange[i]; j <= maxOffsetArray[i]; j++)
                                                {
                                                    userData.Data[posRowData0 + actOffset, j] |= (ushort)Math.Pow(2, userDataArrayElementIndex);
                                                }
                                            }
                                        }
                                        else if (actColLength == 2)
                                        {
                                            // Each bound is copied as four bytes in machine byte
                                            // order, and entries not overwritten below keep them;
                                            // for "200-" every entry of maxOffsetArray becomes
                                            // 255.
                                            BitConverter.GetBytes(userDataMinVal).CopyTo(offsetMaxRange, 0);
                                            BitConverter.GetBytes(userDataMaxVal).CopyTo(maxOffsetArray, 0);

                                            if (parseMode == 1)
                                            {
                                                // At least the minimum, as two paths. Bit 2^k takes
                                                // a high byte equal to the minimum's with low bytes
                                                // from its low byte to 255, and bit 2^(k + 1) takes
                                                // any higher high byte with any low byte. For
                                                // 0x0150- that is high 1 with low 0x50 to 0xFF, or
                                                // high 2 to 255 with low 0 to 255.
                                                if (userDataSettings.UserDataArray[userDataArrayElementIndex].Operator == ColumnOperator.OPERATOR_IN_RANGE)
                                                {
                                                    offsetMaxRange[0] = USIGN16_HIGH_BYTE(userDataMinVal);
                                                    offsetMaxRange[1] = USIGN16_LOW_BYTE(userDataMinVal);
                                                    maxOffsetArray[0] = offsetMaxRange[0];
                                                    offsetMaxRange[2] = (byte)(USIGN16_HIGH_BYTE(userDataMinVal) + 1);
                                                    offsetMaxRange[3] = 0;
                                                }
                                                else
                                                {
                                                    offsetMaxRange[0] = 0;
                                                    maxOffsetArray[0] = (byte)(USIGN16_HIGH_BYTE(userDataMinVal) - 1);
                                                    offsetMaxRange[1] = 0;

                                                    offsetMaxRange[2] = USIGN16_HIGH_BYTE(userDataMinVal);
                                                    maxOffsetArray[2] = USIGN16_HIGH_BYTE(userDataMinVal);
                                                    offsetMaxRange[2] = 0;
                                                    maxOffsetArray[3] = (byte)(USIGN16_LOW_BYTE(userDataMinVal) - 1);
                                                }
                                            }
                                            else if (parseMode == 2)
                                            {
                                                // At most the maximum. Bit 2^k takes a high byte
                                                // equal to the maximum's with low bytes 0 up to its
                                                // low byte, and bit 2^(k + 1) takes any lower high
                                                // byte with any low byte. For -0x0210 that is high 2
                                                // with low 0 to 0x10, or high 0 to 1 with any low; a
                                                // maximum below 256 makes the second range 1 to 0,
                                                // which is empty.
                                                if (userDataSettings.UserDataArray[userDataArrayElementIndex].Operator == ColumnOperator.OPERATOR_IN_RANGE)
                                                {
                                                    offsetMaxRange[0] = USIGN16_HIGH_BYTE(userDataMaxVal);
                                                    maxOffsetArray[0] = offsetMaxRange[0];

                                                    maxOffsetArray[1] = USIGN16_LOW_BYTE(userDataMaxVal);
                                                    offsetMaxRange[2] = (byte)(USIGN16_HIGH_BYTE(userDataMaxVal) == 0 ? 1 : 0);
                                                    maxOffsetArray[2] = (byte)Math.Max(USIGN16_HIGH_BYTE(userDataMaxVal) - 1, 0);
                                                    maxOffsetArray[3] = 255;
                                                }
                                                else
                                                {
                                                    // Above the maximum: an equal high byte with a low
                                                    // byte past the maximum's, or any higher high byte.
                                                    // For 0x0210 that is high 2 with low 0x11 to 0xFF,
                                                    // or high 3 to 255 with any low.
                                                    offsetMaxRange[0] = USIGN16_HIGH_BYTE(userDataMaxVal);
                                                    offsetMaxRange[1] = (byte)(USIGN16_LOW_BYTE(userDataMaxVal) + 1);

                                                    maxOffsetArray[0] = offsetMaxRange[0];
                                                    maxOffsetArray[1] = 255;
                                                    offsetMaxRange[2] = (byte)(USIGN16_HIGH_BYTE(userDataMaxVal) + 1);
                                                    maxOffsetArray[2] = 255;
                                                    maxOffsetArray[3] = 255;
                                                }
                                            }
                                            else
                                            {
                                                if (userDataSettings.UserDataArray[userDataArrayElementIndex].Operator == ColumnOperator.OPERATOR_IN_RANGE)
                                                {
                                                    // For a single value or an A-B range, bit 2^k covers
                                                    // high bytes from the minimum's to the maximum's and
                                                    // low bytes likewise, while bit 2^(k + 1) marks only
                                                    // the maximum's two bytes. For 0x0102-0x0105 that is
                                                    // high 1 with low 2 to 5, plus high 1 with low 5.
                                                    offsetMaxRange[0] = USIGN16_HIGH_BYTE(userDataMinVal);
                                                    offsetMaxRange[1] = USIGN16_LOW_BYTE(userDataMinVal);
                                                    maxOffsetArray[0] = USIGN16_HIGH_BYTE(userDataMaxVal);
                                                    maxOffsetArray[1] = USIGN16_LOW_BYTE(userDataMaxVal);

                                                    offsetMaxRange[2] = USIGN16_HIGH_BYTE(userDataMaxVal);
                                                    offsetMaxRange[3] = USIGN16_LOW_BYTE(userDataMaxVal);
                                                    maxOffsetArray[2] = USIGN16_HIGH_BYTE(userDataMaxVal);
                                                    maxOffsetArray[3] = USIGN16_LOW_BYTE(userDataMaxVal);
                                                }
                                                else
                                                {
                                                    // Bit 2^k covers high bytes below the minimum's with
                                                    // low bytes below its low byte, and bit 2^(k + 1)
                                                    // covers high bytes from the maximum's up with low
                                                    // bytes above its low byte. For 0x0102-0x0105 that
                                                    // is high 0 with low 0 to 1, or high 1 to 255 with
                                                    // low 6 to 255. The (byte) casts wrap, so a zero
                                                    // byte minus 1 gives 255.
                                                    offsetMaxRange[0] = 0;
                                                    offsetMaxRange[1] = 0;
                                                    maxOffsetArray[0] = (byte)(USIGN16_HIGH_BYTE(userDataMinVal) - 1);
                                                    maxOffsetArray[1] = (byte)(USIGN16_LOW_BYTE(userDataMinVal) - 1);

                                                    offsetMaxRange[2] = USIGN16_HIGH_BYTE(userDataMaxVal);
                                                    maxOffsetArray[2] = 255;

                                                    offsetMaxRange[3] = (byte)(USIGN16_LOW_BYTE(userDataMaxVal) + 1);
                                                    maxOffsetArray[3] = 255;
                                                }
                                            }

                                            // COLUMNS ADDED FOR ALPHA 8.5 (1/2)
                                            for (uint i = 0; i < 2; i++)
                                            {
                                                // Row Offset + 7 holds the high byte (i = 0) and the
                                                // next row the low byte (i = 1). The first range
                                                // pair marks 2^k and the second marks 2^(k + 1),
                                                // which is also the bit of line k + 1.
                                                for (uint j = offsetMaxRange[i]; j <= maxOffsetArray[i]; j++)
                                                {
                                                    userData.Data[posRowData0 + actOffset + i, j] |= (ushort)Math.Pow(2, userDataArrayElementIndex);
                                                }

                                                for (uint j = offsetMaxRange[i + 2]; j <= maxOffsetArray[i + 2]; j++)
                                                {
                                                    userData.Data[posRowData0 + actOffset + i, j] |= (ushort)Math.Pow(2, 1 + userDataArrayElementIndex);
                                                }
                                            }
                                            // COLUMNS ADDED FOR ALPHA 8.5 (2/2)
                                        }
                                    }
                                }
                                // Any failed token clears parseRet for the whole call, while later
                                // tokens and lines are still processed.
                                if (!funcRet)
                                {
                                    parseRet = false;
                                }
                            }
                        }
                        else
                        {
                            differenceCounter++;
                        }
                        // Recomputed after each line, so NumberLines ends as the count of lines
                        // with X set.
                        userData.NumberLines = (byte)(userDataSettings.UserDataArray.Length - differenceCounter);
                    }
                }
            }
            else
            {
                // Without user data, every bit is set in every cell of rows 7 to 255, so every
                // line's bit is present for every byte value.
                for (posRowData = 7; posRowData < 256; posRowData++)
                {
                    for (int i = 0; i < 256; i++)
                    {
                        userData.Data[posRowData, i] = 0xFFFF;
                    }
                }
            }
            // parseRet carries failures from earlier lines, while funcRet reflects only the last
            // line.
            return funcRet && parseRet;
        }
        #endregion helper

        #region userData processing

        /// <summary>
        /// Common shape of the three settings kinds; as nested classes they reach the compiler's
        /// private helpers through m_userDataCompiler.
        /// </summary>
        private abstract class UserDataState
        {
            #region fields

            protected UserDataCompiler m_userDataCompiler;

            #endregion fields

            #region public interface

            public abstract void Initialize();

            public abstract bool Parse();

            public abstract void UpdateMatrix();

            #endregion public interface
        }

        private class FilterUserDataState : UserDataState
        {
            #region fields

            private readonly FilterSettings m_filterSettings;

            /// <summary>
            /// Matrix built between Initialize and UpdateMatrix.
            /// </summary>
            private T_FILTER_SETTINGS_DATA m_filterData;

            #endregion fields

            #region .ctor

            public FilterUserDataState(UserDataCompiler userDataCompiler,FilterSettings filterSettings)
            {
                m_userDataCompiler = userDataCompiler;
                m_filterSettings = filterSettings;
            }

            #endregion .ctor

            #region public interface

            /// <summary>
            /// Allocates the full 256 by 256 matrix and sets every cell to 0.
            /// </summary>
            public override void Initialize()
            {
                m_filterData = new T_FILTER_SETTINGS_DATA();
                m_filterData.Data = new ushort[256, 256];

                for (int i = 0; i < 256; i++)
                {
                    for (int j = 0; j < 256; j++)
                        m_filterData.Data[i, j] = 0;
                }
            }

            public override bool Parse()
            {
                // Filter settings supply only the address and service flags.
                return m_userDataCompiler.ParseAddressAndService(ref m_filterData, m_filterSettings.AddressAndService);
            }

            public override void UpdateMatrix()
            {
                // Hands the built matrix to the settings.
                m_filterSettings.FilterData = m_filterData;
            }

            #endregion public interface
        }

        private class SearchUserDataState : UserDataState
        {
            #region fields

            private readonly SearchSettings m_searchSettings;

            /// <summary>
            /// Matrix and per-line arrays built between Initialize and UpdateMatrix.
            /// </summary>
            private T_SETTING_DATA m_searchData;

            #endregion fields

            #region .ctor

            public SearchUserDataState(UserDataCompiler userDataCompiler,SearchSettings searchSettings)
            {
                m_userDataCompiler = userDataCompiler;
                m_searchSettings = searchSettings;
            }

            #endregion .ctor

            #region public interface

            /// <summary>
            /// ActPosition, Length and Type get four entries each, indexed by line position in
            /// Parse.
            /// </summary>
            public override void Initialize()
            {
                m_searchData = new T_SETTING_DATA();
                m_searchData.ActPosition = new byte[4];
                m_searchData.Length = new byte[4];
                m_searchData.Type = new byte[4];
                m_searchData.Data = new ushort[256, 256];

                for (int i = 0; i < 256; i++)
                {
                    for (int j = 0; j < 256; j++)
                        m_searchData.Data[i, j] = 0;
                }
            }

            public override bool Parse()
            {
                // Wraps the settings' user-data lines in a UserDataSettings for Parse.
                return m_userDataCompiler.Parse(ref m_searchData, m_searchSettings.AddressAndService, new UserDataSettings(m_searchSettings.UserData));
            }

            public override void UpdateMatrix()
            {
                // Hands the built matrix to the search settings.
                m_searchSettings.SearchData = m_searchData;
            }

            #endregion public interface
        }

        private class TriggerUserDataState : UserDataState
        {
            #region fields

            private readonly TriggerSettings m_triggerSettings;

            private T_SETTING_DATA m_triggerData;

            #endregion fields

            #region .ctor

            public TriggerUserDataState(UserDataCompiler userDataCompiler, TriggerSettings triggerSettings)
            {
                m_userDataCompiler = userDataCompiler;
                m_triggerSettings = triggerSettings;
            }

            #endregion .ctor

            #region public interface

            /// <summary>
            /// Same allocation as the search state: four entries per line array and a zeroed 256 by
            /// 256 matrix.
            /// </summary>
            public override void Initialize()
            {
                m_triggerData = new T_SETTING_DATA();
                m_triggerData.ActPosition = new byte[4];
                m_triggerData.Length = new byte[4];
                m_triggerData.Type = new byte[4];
                m_triggerData.Data = new ushort[256, 256];

                for (int i = 0; i < 256; i++)
                {
                    for (int j = 0; j < 256; j++)
                        m_triggerData.Data[i, j] = 0;
                }
            }

            public override bool Parse()
            {
                // Same parsing path as search, fed from the trigger settings.
                return m_userDataCompiler.Parse(ref m_triggerData, m_triggerSettings.AddressAndService, new UserDataSettings(m_triggerSettings.UserData));
            }

            public override void UpdateMatrix()
            {
                // Hands the built matrix to the trigger settings.
                m_triggerSettings.TriggerData = m_triggerData;
            }

            #endregion public interface
        }

        #endregion userData processing
    }
}
