// Sostituto di GMap.NET.WindowsPresentation (NuGet qui non lo serve): solo ciò che MainWindow usa.
// Non scarica né disegna le mappe: il controllo mostra soltanto la Shape di ogni marker
// nella sua posizione rispetto a Position e Zoom (proiezione di Mercatore), più Offset.
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GMap.NET.MapProviders;

namespace GMap.NET
{
    public struct PointLatLng
    {
        public PointLatLng(double lat, double lng)
        {
            Lat = lat;
            Lng = lng;
        }

        public double Lat { get; }

        public double Lng { get; }
    }

    public enum AccessMode
    {
        ServerOnly
    }

    public class GMaps
    {
        public static readonly GMaps Instance = new GMaps();

        public AccessMode Mode { get; set; }
    }
}

namespace GMap.NET.MapProviders
{
    public abstract class GMapProvider
    {
    }

    public class OpenStreetMapProvider : GMapProvider
    {
        public static readonly OpenStreetMapProvider Instance = new OpenStreetMapProvider();
    }
}

namespace GMap.NET.WindowsPresentation
{
    public class GMapMarker
    {
        public GMapMarker(PointLatLng pos)
        {
            Position = pos;
        }

        public PointLatLng Position { get; }

        public UIElement Shape { get; set; }

        public Point Offset { get; set; }
    }

    public class GMapControl : Canvas
    {
        private PointLatLng position;

        public GMapControl()
        {
            ClipToBounds = true;
            Markers.CollectionChanged += (s, e) =>
            {
                Children.Clear();
                foreach (GMapMarker marker in Markers)
                    if (marker.Shape != null)
                        Children.Add(marker.Shape);
                InvalidateArrange();
            };
        }

        public int MinZoom { get; set; }

        public int MaxZoom { get; set; }

        /// <summary>
        /// Zoom is a plain property here: it is not held between MinZoom and MaxZoom and setting it
        /// does not re-arrange the markers, whereas GMap.NET keeps the zoom within those limits and
        /// redraws.
        /// </summary>
        public double Zoom { get; set; }

        /// <summary>
        /// DragButton is only stored in this stub, and the map cannot be dragged, unlike GMap.NET.
        /// </summary>
        public MouseButton DragButton { get; set; }

        public GMapProvider MapProvider { get; set; }

        public ObservableCollection<GMapMarker> Markers { get; } = new ObservableCollection<GMapMarker>();

        public PointLatLng Position
        {
            get { return position; }
            set { position = value; InvalidateArrange(); }
        }

        // Pixel del punto nella proiezione di Mercatore a questo zoom (tasselli da 256 pixel)
        private Point Proietta(PointLatLng p)
        {
            double lato = 256.0 * Math.Pow(2.0, Zoom);
            double lat = p.Lat * Math.PI / 180.0;
            return new Point((p.Lng + 180.0) / 360.0 * lato,
                             (1.0 - Math.Log(Math.Tan(lat) + 1.0 / Math.Cos(lat)) / Math.PI) / 2.0 * lato);
        }

        protected override Size ArrangeOverride(Size arrangeSize)
        {
            Point centro = Proietta(position);
            foreach (GMapMarker marker in Markers)
            {
                if (marker.Shape == null)
                    continue;
                Point p = Proietta(marker.Position);
                Point angolo = new Point(arrangeSize.Width / 2.0 + p.X - centro.X + marker.Offset.X,
                                         arrangeSize.Height / 2.0 + p.Y - centro.Y + marker.Offset.Y);
                marker.Shape.Arrange(new Rect(angolo, marker.Shape.DesiredSize));
            }
            return arrangeSize;
        }
    }
}
