// Stand-in for FFImageLoading.Svg.Forms (no registry serves it): the SVG flavour of CachedImage.
// SVG is not rasterised here (SkiaSharp decodes no SVG), so an SVG source loads without an image.
using FFImageLoading.Forms;

namespace FFImageLoading.Svg.Forms
{
    public class SvgCachedImage : CachedImage
    {
    }
}
