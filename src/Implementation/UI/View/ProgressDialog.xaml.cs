/*
 * Code-behind for a progress dialog that draws the completed percentage as a clockwise arc and
 * raises an event when its cancel button is clicked. Setting ProgressPercentage first runs the
 * coerce callback, which clamps the value to 0..100. The changed callback then rebuilds the arc
 * geometry and assigns it to PercentagePath. The arc is made of one small ArcSegment per percent,
 * so its length follows the value exactly.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace DataAggregator.Implementation.UI.View
{
    public partial class ProgressDialog
    {
        /// <summary>
        /// Centre coordinate on both axes; with radius 65 the arc starts at (75, 10), the top of
        /// the circle.
        /// </summary>
        private const double PercentageArcOffset = 75;
        private const double PercentageArcRadius = 65;
        private const double PercentageArcRotationAngle = 0.0;
        private const bool IsPercentageArcLarge = false;
        private const bool IsPercentageArcStroked = true;
        /// <summary>
        /// Radians per percent, 2π / 100 (about 0.0628), so 25 percent is π/2.
        /// </summary>
        private const double PercentageAngleUnit = (2 * Math.PI) / 100;

        private static readonly Size PercentageArcSize = new Size(PercentageArcRadius, PercentageArcRadius);

        public static readonly DependencyProperty ProgressPercentageProperty = DependencyProperty.Register(
            "ProgressPercentage",
            typeof(int),
            typeof(ProgressDialog),
            new PropertyMetadata(0, OnProgressPercentageChanged, OnProgressPercentageCoerce));

        public ProgressDialog()
        {
            InitializeComponent();
        }
        public event EventHandler CancelRequired;

        public int ProgressPercentage
        {
            get => (int) GetValue(ProgressPercentageProperty);
            set => SetValue(ProgressPercentageProperty, value);
        }
        private static void OnProgressPercentageChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as ProgressDialog)?.RedrawPercentageCircle((int) e.NewValue);
        }
        /// <summary>
        /// Runs before the changed callback, so RedrawPercentageCircle only ever sees 0..100: 150
        /// becomes 100, -5 becomes 0, and a non-int value becomes 0.
        /// </summary>
        private static object OnProgressPercentageCoerce(DependencyObject d, object baseValue)
        {
            if (d is ProgressDialog == false)
                return 0;
            if (baseValue is int == false)
                return 0;
            var val = (int) baseValue;
            if (val < 0)
                return 0;
            if (val > 100)
                return 100;
            return val;
        }
        private void RedrawPercentageCircle(int percentage)
        {
            var pf = new PathFigure
            {
                IsClosed = false,
                StartPoint = new Point(PercentageArcOffset, 10)
            };

            // Each pass adds a 3.6-degree segment ending at percent i; at 0 the figure has no
            // segments and nothing is drawn. Example: i = 25 gives angle π/2, so x = 75 + 65 = 140
            // and y = 75, the rightmost point; i = 100 returns to (75, 10).
            for (var i = 1; i <= percentage; i++)
            {
                var angle = PercentageAngleUnit * i;
                var x = PercentageArcOffset + PercentageArcRadius * Math.Sin(angle);
                var y = PercentageArcOffset - PercentageArcRadius * Math.Cos(angle);
                var arc = new ArcSegment(
                    new Point(x, y),
                    PercentageArcSize,
                    PercentageArcRotationAngle,
                    IsPercentageArcLarge,
                    SweepDirection.Clockwise,
                    IsPercentageArcStroked);

                pf.Segments.Add(arc);
            }
            var pg = new PathGeometry();
            pg.Figures.Add(pf);
            PercentagePath.Data = pg;
        }
        private void OnCancelButtonClick(object sender, RoutedEventArgs e)
        {
            CancelRequired?.Invoke(this, new EventArgs());
        }
    }
}
