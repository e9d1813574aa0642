// Stand-in for the charting library System.Windows.Forms.DataVisualization.Charting, used because
// Mono's own assembly throws NotImplementedException. It keeps the chart areas, legends, series and
// points the program makes, and paints range bars as plain rectangles.

using System.Collections.Generic;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Legend
    {
        public string Name { get; set; } = string.Empty;

        public Color BackColor { get; set; }

        public Docking Docking { get; set; }

        public LegendItemsCollection CustomItems { get; } = new LegendItemsCollection();
    }

    public class LegendCollection
    {
        private readonly Chart chart;
        private readonly List<Legend> items = new List<Legend>();

        internal LegendCollection( Chart chart )
        {
            this.chart = chart;
        }

        public int Count
        {
            get { return this.items.Count; }
        }

        public Legend this[int index]
        {
            get { return this.items[index]; }
        }

        public void Add( Legend legend )
        {
            this.items.Add( legend );
            this.chart.Invalidate();
        }

        public void Clear()
        {
            this.items.Clear();
            this.chart.Invalidate();
        }
    }

    public class LegendItem
    {
        internal LegendItem( Color color, string name )
        {
            this.Color = color;
            this.Name = name;
        }

        /// <summary>
        /// In the stub, Color and Name are fixed when the item is created and are not public. The
        /// library's LegendItem exposes both as public settable properties.
        /// </summary>
        internal Color Color { get; }

        internal string Name { get; }

        public GradientStyle BackGradientStyle { get; set; }

        /// <summary>
        /// The stub stores this value but never shows it, unlike the library.
        /// </summary>
        public string ToolTip { get; set; } = string.Empty;
    }

    public class LegendItemsCollection
    {
        internal readonly List<LegendItem> Items = new List<LegendItem>();

        public LegendItem this[int index]
        {
            get { return this.Items[index]; }
        }

        public int Add( Color color, string name )
        {
            this.Items.Add( new LegendItem( color, name ) );
            return this.Items.Count - 1;
        }
    }
}
