/*
 * Gives image indexes: SEGMENT is 0, the colors are 1 to 5, and NOT_AVAILABLE is -2.
 */
namespace TorsaZo.Wrappers.Recorder {

    public enum LIVE_LIST_IMAGE_INDEXES {
        NOT_AVAILABLE = -2,
        SEGMENT = 0,
        RED = 1,
        YELLOW = 2,
        ORANGE = 3,
        GREEN = 4,
        BLUE = 5,
    } // LIVE_LIST_IMAGE_INDEXES

} // namespace TorsaZo.Wrappers.Recorder
