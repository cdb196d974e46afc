// Stand-in for Infragistics' OutlookBar library (OutlookBarGroup), written from this project's calls only.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Infragistics.Windows.OutlookBar
{
    public class OutlookBarGroup : HeaderedContentControl
    {
        public static readonly DependencyProperty IsSelectedProperty =
            DependencyProperty.Register("IsSelected",
            typeof(bool), typeof(OutlookBarGroup),
            new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnIsSelectedChangedCallback));

        static OutlookBarGroup()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(OutlookBarGroup), new FrameworkPropertyMetadata(typeof(OutlookBarGroup)));
        }

        public bool IsSelected
        {
            get
            {
                return (bool)GetValue(IsSelectedProperty);
            }
            set
            {
                SetValue(IsSelectedProperty, value);
            }
        }

        private static void OnIsSelectedChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var group = (OutlookBarGroup)d;
            var bar = ItemsControl.ItemsControlFromItemContainer(group) as XamOutlookBar;
            if (null != bar && (bool)e.NewValue)
            {
                bar.OnGroupSelected(group);
            }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            var header = GetTemplateChild("PART_Header") as UIElement;
            if (null != header)
            {
                header.MouseLeftButtonDown += Header_MouseLeftButtonDown;
            }
        }

        private void Header_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            SetCurrentValue(IsSelectedProperty, true);
        }
    }
}
