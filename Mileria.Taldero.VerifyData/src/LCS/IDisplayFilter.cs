namespace Mileria.Taldero.VerifyData.LCS
{
    /// <summary>An element that decides whether it is shown under a display filter (DrawingBase.CreateDisplayList).</summary>
    public interface IDisplayFilter
    {
        bool IsDisplay(DisplayFilterType filter);
    }
}
