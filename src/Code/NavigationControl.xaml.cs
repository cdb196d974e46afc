/*
 * A converter maps a Department to a new Infragistics OutlookBarGroup whose DataContext is that
 * department, and maps back by reading that DataContext. The NavigationControl user control
 * exposes three dependency properties: Targets, the selected group target and a template selector.
 * When Targets is assigned, its change callback calls SetSelected. SetSelected marks the first
 * department selected when none already is, so a newly assigned set of targets starts with one
 * selected group.
 */
using System;
using System.Linq;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Infragistics.Windows.OutlookBar;
using System.Windows;
using System.Globalization;
using System.Windows.Data;

namespace XamOutLookBarTest
{
    [ValueConversion(typeof(Department), typeof(OutlookBarGroup))]
    class NavigationTargetToOutlookGroupConverter : IValueConverter
    {
        /// <summary>
        /// Returns null for null input. Otherwise it builds a new group on each call with the
        /// department as its DataContext, so two conversions of the same department give two
        /// distinct group objects.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            OutlookBarGroup group = null;
            if (null != value)
            {
                var navigationControlTarget = value as Department;
                if (null != targetType)
                {
                    group = new OutlookBarGroup();
                    group.DataContext = navigationControlTarget;
                }
            }
            return group;
        }

        /// <summary>
        /// Recovers the department from the group's DataContext. Any value that is not a group
        /// holding a Department comes back as null.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            Department nav = null;

            if (null != value)
            {
                var group = value as OutlookBarGroup;
                if (null != group)
                {
                    var item = group.DataContext as Department;
                    if (null != item)
                    {
                        nav = item;
                    }
                }
            }

            return nav;
        }
    }

    public partial class NavigationControl : UserControl
    {
        /// <summary>
        /// Registered with a change callback, so assigning a different collection runs SetSelected.
        /// Changes inside the same collection, such as adds or flag changes, do not run it.
        /// </summary>
        public static readonly DependencyProperty TargetsProperty =
            DependencyProperty.Register("Targets",
            typeof(ObservableCollection<Department>), typeof(NavigationControl),
            new PropertyMetadata(null, OnTargetsChangedCallback));

        /// <summary>
        /// Registered without metadata, so its default is null and assigning it runs no callback.
        /// </summary>
        public static readonly DependencyProperty SelectedGroupTargetProperty =
            DependencyProperty.Register("SelectedGroupTarget",
            typeof(Department), typeof(NavigationControl));

        public static readonly DependencyProperty SelectedGroupTemplateSelectorProperty =
            DependencyProperty.Register("SelectedGroupTemplateSelector",
            typeof(DataTemplateSelector), typeof(NavigationControl));

        public NavigationControl()
        {
            this.InitializeComponent();
            this.DataContextChanged += NavigationControl_DataContextChanged;
        }

        void NavigationControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {

        }

        public ObservableCollection<Department> Targets
        {
            get
            {
                return (ObservableCollection<Department>)GetValue(TargetsProperty);
            }
            set
            {
                SetValue(TargetsProperty, value);
            }
        }

        public Department SelectedGroupTarget
        {
            get
            {
                return (Department)GetValue(SelectedGroupTargetProperty);
            }
            set
            {
                SetValue(SelectedGroupTargetProperty, value);
            }
        }

        public DataTemplateSelector SelectedGroupTemplateSelector
        {
            get
            {
                return (DataTemplateSelector)GetValue(SelectedGroupTemplateSelectorProperty);
            }
            set
            {
                SetValue(SelectedGroupTemplateSelectorProperty, value);
            }
        }

        /// <summary>
        /// Senders that are not a NavigationControl are ignored. A null or non-matching new value
        /// reaches SetSelected as null, and SetSelected does nothing with it.
        /// </summary>
        private static void OnTargetsChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = d as NavigationControl;
            if (null != control)
            {
                var targets = e.NewValue as ObservableCollection<Department>;
                control.SetSelected(targets);
            }
        }

        /// <summary>
        /// Example: with GetData2's departments neither one is selected, so Group3 becomes
        /// selected. With GetData1's departments Group1 is already selected, so nothing changes. A
        /// null or empty collection is left untouched.
        /// </summary>
        public void SetSelected(ObservableCollection<Department> targets)
        {
            if (null != targets && targets.Count > 0)
            {
                // FirstOrDefault gives null when no department has IsSelected set.
                var selected = (from item in targets where item.IsSelected == true select item).FirstOrDefault();
                if (null == selected)
                {
                    targets[0].IsSelected = true;
                }
            }
        }

        private void OutlookBar_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

        }

        private void TreeView_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

        }
    }
}
