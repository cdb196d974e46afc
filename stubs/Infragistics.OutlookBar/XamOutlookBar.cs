// Stand-in for Infragistics' OutlookBar library (XamOutlookBar), written from this project's calls only.
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://infragistics.com/OutlookBar", "Infragistics.Windows.OutlookBar")]
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]

namespace Infragistics.Windows.OutlookBar
{
    public class XamOutlookBar : ItemsControl
    {
        public static readonly DependencyProperty GroupsSourceProperty =
            DependencyProperty.Register("GroupsSource",
            typeof(IEnumerable), typeof(XamOutlookBar),
            new PropertyMetadata(null, OnGroupsSourceChangedCallback));

        public static readonly DependencyProperty SelectedGroupProperty =
            DependencyProperty.Register("SelectedGroup",
            typeof(OutlookBarGroup), typeof(XamOutlookBar),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnSelectedGroupChangedCallback));

        public IEnumerable GroupsSource
        {
            get
            {
                return (IEnumerable)GetValue(GroupsSourceProperty);
            }
            set
            {
                SetValue(GroupsSourceProperty, value);
            }
        }

        public OutlookBarGroup SelectedGroup
        {
            get
            {
                return (OutlookBarGroup)GetValue(SelectedGroupProperty);
            }
            set
            {
                SetValue(SelectedGroupProperty, value);
            }
        }

        private static void OnGroupsSourceChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((XamOutlookBar)d).ItemsSource = e.NewValue as IEnumerable;
        }

        // A group from outside (the converter's new OutlookBarGroup) selects the bar's own group for its item.
        private static void OnSelectedGroupChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var bar = (XamOutlookBar)d;
            var group = e.NewValue as OutlookBarGroup;
            if (null != group)
            {
                var own = bar.ItemContainerGenerator.ContainerFromItem(group.DataContext) as OutlookBarGroup;
                if (null != own && !own.IsSelected)
                {
                    own.SetCurrentValue(OutlookBarGroup.IsSelectedProperty, true);
                }
            }
        }

        internal void OnGroupSelected(OutlookBarGroup selected)
        {
            for (int i = 0; i < Items.Count; i++)
            {
                var group = ItemContainerGenerator.ContainerFromIndex(i) as OutlookBarGroup;
                if (null != group && group != selected)
                {
                    group.SetCurrentValue(OutlookBarGroup.IsSelectedProperty, false);
                }
            }
            SetCurrentValue(SelectedGroupProperty, selected);
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is OutlookBarGroup;
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new OutlookBarGroup();
        }

        // The group's DataContext is its item; Header, Content and IsSelected come from its Style, so no base call.
        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            var group = (OutlookBarGroup)element;
            if (group.IsSelected)
            {
                OnGroupSelected(group);
            }
        }
    }
}
