namespace Lantelin.Cloud.Core.Types
{
    /// <summary>
    /// Kind of number series; Undefined is 0, the default.
    /// </summary>
    public enum NumberSeriesType
    {
        //Odefinierad
        Undefined,
        //Fast telefoni
        Fast,
        //Mobilt
        Mobilt,
        //Bredband IP-telefoni
        Bredband
    }
}
