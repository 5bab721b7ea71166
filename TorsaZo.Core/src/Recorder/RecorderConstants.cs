/*
 * Unit suffixes, the zero text, the component count range and the "last" snapshot file name
 * pattern shared by the recorder formatting helpers.
 */
using TorsaZo.Resources;
using System;

namespace TorsaZo.Core.Recorder
{
  public class RecorderConstants
  {
    public const UInt16 MAX_NUMBER_COMPONENTS =  127;
    public const UInt16 MIN_NUMBER_COMPONENTS = 0;

    public const String UNIT_MIN_MAX = "...";
    public const String UNIT_MS = " ms";
    public const String UNIT_SEC = " sec";
    public const String ZERO = "0";

    public const String LAST_FILE_NAME_FORMAT = "last{0}";
  }
}
