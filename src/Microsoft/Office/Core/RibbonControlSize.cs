namespace Microsoft.Office.Core
{
    using System.Runtime.InteropServices;

    // Summary:
    //     Contains values that describe how a command bar control is to be sized with
    //     respect to the control's text label. If the control's caption is not visible,
    //     or if the control is not a button, a constant has no effect.
    [global::System.Runtime.InteropServices.TypeIdentifierAttribute("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.RibbonControlSize")]
    public enum RibbonControlSize
    {
        // Summary:
        //     Control is sized with respect to the standard button size.
        RibbonControlSizeRegular = 0,
        //
        // Summary:
        //     Control is sized with respect to the button size without showing the caption.
        RibbonControlSizeLarge = 1,
    }
}
