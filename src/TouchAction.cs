namespace Ralnetra.NexPad
{
    /// <summary>
    /// The part of a pad that a touch is on.
    /// </summary>
    public enum TouchAction
    {
        None,
        Pad_Up,
        Pad_SlopeDown,
        Pad_Left,
        Pad_Right,
        Pad_SlopeUpLeft,
        Pad_SlopeUpRight,
        Pad_SlopeDownLeft,
        Pad_SlopeDownRight,
        BtnPad_Start,
        BtnPad_Select,
        BtnPad_Center
    }
}
