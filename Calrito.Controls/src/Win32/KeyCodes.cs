namespace Calrito.Controls.Win32
{
    /// <summary>
    /// Virtual-key codes of the keys the tree view reacts to (Windows values).
    /// </summary>
    public enum KeyCodes
    {
        VK_PAGE_UP = 0x21,
        VK_PAGE_DOWN = 0x22,
        VK_END = 0x23,
        VK_HOME = 0x24,
        VK_LEFT = 0x25,
        VK_UP = 0x26,
        VK_RIGHT = 0x27,
        VK_DOWN = 0x28,
        VK_ADD_NUMERIC_KEYPAD = 0x6B,
        VK_SUBTRACT_NUMERIC_KEYPAD = 0x6D,
        VK_DECIMAL_NUMERIC_KEYPAD = 0x6E
    }
}
