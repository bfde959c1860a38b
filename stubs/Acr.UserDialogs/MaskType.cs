// Stand-in for Acr.UserDialogs.MaskType: how the loading overlay covers the screen.
namespace Acr.UserDialogs
{
    public enum MaskType
    {
        None,
        Clear,
        Black,
        Gradient,
    }
}
