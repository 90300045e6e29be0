/*
 * Shows an OpenStreetMap map filling a form and marks one coordinate on it. The constructor builds
 * the map control and a single marker overlay. ShowLocation then centres the map on the given
 * point, zooms to 13 and replaces any previous marker with a red dot whose tooltip shows the
 * coordinates.
 */
using GMap.NET;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using GMap.NET.MapProviders;
using System.Windows.Forms;
using GMap.NET.WindowsForms.ToolTips;

namespace OSM_Map
{
    public class MapForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        private readonly GMapControl gmap;
        private readonly GMapOverlay markerOverlay;

        public MapForm()
        {
            Text = "Kortvisning";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Size = new System.Drawing.Size(800, 800);

            // This setting is on the shared GMaps singleton, so it applies to every map control in
            // the process, not just this form.
            GMaps.Instance.Mode = AccessMode.ServerOnly; // Always fetch from server

            gmap = new GMapControl
            {
                Dock = System.Windows.Forms.DockStyle.Fill,
                MapProvider = GMapProviders.OpenStreetMap,
                MinZoom = 2,
                MaxZoom = 18,
                Zoom = 5, // Default zoom
                ShowCenter = false,
            };

            Controls.Add(gmap);

            // The overlay must be in gmap.Overlays for its markers to be drawn, and ShowLocation
            // relies on this field holding that same overlay.
            markerOverlay = new GMapOverlay("markers");
            gmap.Overlays.Add(markerOverlay);
        }

        public void ShowLocation(double latitude, double longitude)
        {
            gmap.Position = new PointLatLng(latitude, longitude);
            gmap.Zoom = 13;

            // Clearing first keeps at most one marker on the map across repeated calls.
            markerOverlay.Markers.Clear();

            var marker = new GMarkerGoogle(new PointLatLng(latitude, longitude), GMarkerGoogleType.red_dot);
            marker.ToolTipText = $"Lat: {latitude}\nLon: {longitude}";
            markerOverlay.Markers.Add(marker);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MapForm));
            this.SuspendLayout();
            // 
            // MapForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 631);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MapForm";
            this.Text = "Kort";
            this.ResumeLayout(false);

        }
    }
}
