/*
 * Two frame-search directions, Previous and Next, with Previous as zero.
 */
namespace TorsaZo.Core.CustomEventArgs
{
  public enum SearchFrameMode
  {
      Previous,
      Next
  }
}
