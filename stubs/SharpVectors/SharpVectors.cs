// Stand-in for SharpVectors (an SVG reader and WPF renderer that no registry serves). 012's ResourceLoader
// reads its SVG icons with FileSvgReader; this reader turns the SVG's <path> elements into WPF geometry
// drawings (WPF path markup takes SVG path data), filled with their fill colour, black by default. It is a
// plain reader: no styles, transforms, gradients or other shapes. 012's OauthWebBrowser takes HttpUtility
// from here; it hands on to System.Web.
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Windows.Media;
using System.Xml.Linq;
using SharpVectors.Renderers.Wpf;

namespace SharpVectors
{
    public static class HttpUtility
    {
        public static NameValueCollection ParseQueryString(string query) => System.Web.HttpUtility.ParseQueryString(query);
    }
}

namespace SharpVectors.Renderers.Wpf
{
    public class WpfDrawingSettings
    {
    }
}

namespace SharpVectors.Converters
{
    public class FileSvgReader
    {
        public FileSvgReader(WpfDrawingSettings settings)
        {
        }

        public DrawingGroup Read(string svgFileName)
        {
            using (var stream = File.OpenRead(svgFileName))
            {
                return Read(stream);
            }
        }

        public DrawingGroup Read(Stream svgStream)
        {
            var drawing = new DrawingGroup();
            foreach (XElement path in XDocument.Load(svgStream).Descendants().Where(e => e.Name.LocalName == "path"))
            {
                string data = (string)path.Attribute("d");
                if (string.IsNullOrWhiteSpace(data))
                {
                    continue;
                }
                string fill = (string)path.Attribute("fill") ?? "black";
                Brush brush = fill == "none" ? null : new SolidColorBrush((Color)ColorConverter.ConvertFromString(fill));
                drawing.Children.Add(new GeometryDrawing(brush, null, Geometry.Parse(data)));
            }
            return drawing;
        }
    }
}
